/*
 * Builds the table of 52 reasons a request can be rejected, each a code with its description.
 * Two-digit numeric codes come first in ascending order, from 04 to 97 with gaps. They are
 * followed by letter-led codes from AA to ZZ, also in ascending order. Codes are strings, so a
 * leading zero is part of the code.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class RejectReasonCode : IDENTIFIER_LIST
    {
        public RejectReasonCode()
        {
            _identifiers = new List<IDENTIFIER>();
            // 04 keeps its leading zero, so a value of 4 without it would not equal this code.
            _identifiers.Add(new IDENTIFIER("04", "Authorized Quantity Exceeded"));
            _identifiers.Add(new IDENTIFIER("15", "Required application data missing"));
            _identifiers.Add(new IDENTIFIER("33", "Input Errors"));
            _identifiers.Add(new IDENTIFIER("35", "Out of Network"));
            _identifiers.Add(new IDENTIFIER("41", "Authorization/Access Restrictions"));
            _identifiers.Add(new IDENTIFIER("42", "Unable to Respond at Current Time"));
            // Codes 43 to 47 and 97 cover a provider's identification, name, specialty, phone
            // number, state and address. Each Invalid/Missing entry stands for both a wrong value
            // and an absent one.
            _identifiers.Add(new IDENTIFIER("43", "Invalid/Missing Provider Identification"));
            _identifiers.Add(new IDENTIFIER("44", "Invalid/Missing Provider Name"));
            _identifiers.Add(new IDENTIFIER("45", "Invalid/Missing Provider Specialty"));
            _identifiers.Add(new IDENTIFIER("46", "Invalid/Missing Provider Phone Number"));
            _identifiers.Add(new IDENTIFIER("47", "Invalid/Missing Provider State"));
            _identifiers.Add(new IDENTIFIER("49", "Provider is Not Primary Care Physician"));
            _identifiers.Add(new IDENTIFIER("51", "Provider Not on File"));
            _identifiers.Add(new IDENTIFIER("52", "Service Dates Not Within Provider Plan Enrollment"));
            // Codes 56 to 62 concern dates: birth, death and service dates that are wrong, missing
            // or out of order with one another.
            _identifiers.Add(new IDENTIFIER("56", "Inappropriate Date"));
            _identifiers.Add(new IDENTIFIER("57", "Invalid/Missing Date(s) of Service"));
            _identifiers.Add(new IDENTIFIER("58", "Invalid/Missing Date-of-Birth"));
            _identifiers.Add(new IDENTIFIER("60", "Date of Birth Follows Date(s) of Service"));
            _identifiers.Add(new IDENTIFIER("61", "Date of Death Precedes Date(s) of Service"));
            _identifiers.Add(new IDENTIFIER("62", "Date of Service Not Within Allowable Inquiry Period"));
            // Codes 64 to 71 cover the patient, and 72 to 78 cover the subscriber or insured. Code
            // 77 is for a subscriber who is found without the patient. Codes 68 and 76 report a
            // duplicate ID for the patient and for the subscriber respectively.
            _identifiers.Add(new IDENTIFIER("64", "Invalid/Missing Patient ID"));
            _identifiers.Add(new IDENTIFIER("65", "Invalid/Missing Patient Name"));
            _identifiers.Add(new IDENTIFIER("66", "Invalid/Missing Patient Gender Code"));
            _identifiers.Add(new IDENTIFIER("67", "Patient Not Found"));
            _identifiers.Add(new IDENTIFIER("68", "Duplicate Patient ID Number"));
            _identifiers.Add(new IDENTIFIER("71", "Patient Birth Date Does Not Match That for the Patient on the Database"));
            _identifiers.Add(new IDENTIFIER("72", "Invalid/Missing Subscriber/Insured ID"));
            _identifiers.Add(new IDENTIFIER("73", "Invalid/Missing Subscriber/Insured Name"));
            _identifiers.Add(new IDENTIFIER("74", "Invalid/Missing Subscriber/Insured Gender Code"));
            _identifiers.Add(new IDENTIFIER("75", "Subscriber/Insured Not Found"));
            _identifiers.Add(new IDENTIFIER("76", "Duplicate Subscriber/Insured ID Number"));
            _identifiers.Add(new IDENTIFIER("77", "Subscriber Found, Patient Not Found"));
            _identifiers.Add(new IDENTIFIER("78", "Subscriber/Insured Not in Group/Plan Identified"));
            _identifiers.Add(new IDENTIFIER("79", "Invalid Participant Identification"));
            // Code 80 reports that no response arrived and the transaction was ended.
            _identifiers.Add(new IDENTIFIER("80", "No Response received - Transaction Terminated"));
            _identifiers.Add(new IDENTIFIER("95", "Patient Not Eligible"));
            _identifiers.Add(new IDENTIFIER("97", "Invalid or Missing Provider Address"));
            // From here the codes are letter-led. AF to AN cover an invalid or missing diagnosis,
            // procedure or clinical date, such as an admission or discharge date.
            _identifiers.Add(new IDENTIFIER("AA", "Authorization Number Not Found"));
            _identifiers.Add(new IDENTIFIER("AF", "Invalid/Missing Diagnosis Code(s)"));
            _identifiers.Add(new IDENTIFIER("AG", "Invalid/Missing Procedure Code(s)"));
            _identifiers.Add(new IDENTIFIER("AH", "Invalid/Missing Onset of Current Condition or Illness Date"));
            _identifiers.Add(new IDENTIFIER("AI", "Invalid/Missing Accident Date"));
            _identifiers.Add(new IDENTIFIER("AJ", "Invalid/Missing Last Menstrual Period Date"));
            _identifiers.Add(new IDENTIFIER("AK", "Invalid/Missing Expected Date of Birth"));
            _identifiers.Add(new IDENTIFIER("AM", "Invalid/Missing Admission Date"));
            _identifiers.Add(new IDENTIFIER("AN", "Invalid/Missing Discharge Date"));
            _identifiers.Add(new IDENTIFIER("CI", "Certification Information Does Not Match Patient"));
            _identifiers.Add(new IDENTIFIER("IP", "Inappropriate Provider Role"));
            _identifiers.Add(new IDENTIFIER("NC", "No Certification Information Found"));
            // T4 and T5 sort after NC and before ZZ, which keeps the letter-led block in ascending
            // order.
            _identifiers.Add(new IDENTIFIER("T4", "Payer Name or Identifier Missing"));
            _identifiers.Add(new IDENTIFIER("T5", "Certification Information Missing"));
            // ZZ leaves the reason to be agreed between the parties exchanging the transaction.
            _identifiers.Add(new IDENTIFIER("ZZ", "Mutually Defined"));
        }
    }
}
