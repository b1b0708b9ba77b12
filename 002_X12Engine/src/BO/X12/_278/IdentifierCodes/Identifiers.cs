/*
 * Defines fixed code lists, each a class whose constructor fills the inherited _identifiers
 * collection with code and description pairs in a set order. Code.ListInit creates these classes
 * by name, and lookup and validation then run through the inherited members against the entries
 * added here. Codes are plain strings, so "01" and "1" are different codes and leading zeros must
 * match exactly. The entries are built inside each constructor, so every object owns its own list
 * and an edit here applies to every object created afterwards.
 */
using System.Collections.Generic;
namespace X12Engine.BO.X12._278.IdentifierCodes
{
	#region IdentifierList derivatives

	/// <summary>
	/// Two single-digit codes, "0" and "1"; no other value is in this list.
	/// </summary>
	public class AcknowledgmentRequested : IDENTIFIER_LIST
	{
		public AcknowledgmentRequested()
		{
			// Assigning a new list, rather than adding to an existing one, means the object holds
			// exactly the entries below, in this order; every class in this file follows the same
			// pattern.
			_identifiers = new List<IDENTIFIER>();
			_identifiers.Add(new IDENTIFIER("0", "No Interchange Acknowledgment Requested"));
			_identifiers.Add(new IDENTIFIER("1", "Interchange Acknowledgment Requested"));
		}
	}
	/// <summary>
	/// Mixes two-digit numeric codes with letter codes: "51" and "71" sit alongside "A1" to "A6",
	/// the single letter "C", and the pairs "CT" and "NA".
	/// </summary>
	public class ActionCode : IDENTIFIER_LIST
	{
		public ActionCode()
		{
			_identifiers = new List<IDENTIFIER>();
			_identifiers.Add(new IDENTIFIER("51", "Complete"));
			_identifiers.Add(new IDENTIFIER("71", "Term Expired"));
			_identifiers.Add(new IDENTIFIER("A1", "Certified in total"));
			_identifiers.Add(new IDENTIFIER("A2", "Certified - partial"));
			_identifiers.Add(new IDENTIFIER("A3", "Not Certified"));
			_identifiers.Add(new IDENTIFIER("A4", "Pended"));
			// There is no "A5" entry, so the A-series runs A1, A2, A3, A4, A6.
			_identifiers.Add(new IDENTIFIER("A6", "Modified"));
			// A one-character code, matched as the string "C" and distinct from the two-letter
			// "CT".
			_identifiers.Add(new IDENTIFIER("C", "Cancelled"));
			_identifiers.Add(new IDENTIFIER("CT", "Contact Payer"));
			_identifiers.Add(new IDENTIFIER("NA", "No Action Required"));
		}
	}
	
	/// <summary>
	/// Four one-letter trip codes: I, R, T and X.
	/// </summary>
	public class AmbulanceTransportCode : IDENTIFIER_LIST
	{
		public AmbulanceTransportCode()
		{
			_identifiers = new List<IDENTIFIER>();
			_identifiers.Add(new IDENTIFIER("I", "Initial Trip"));
			_identifiers.Add(new IDENTIFIER("R", "Return Trip"));
			_identifiers.Add(new IDENTIFIER("T", "Transfer Trip"));
			_identifiers.Add(new IDENTIFIER("X", "Round Trip"));
		}
	}
	/// <summary>
	/// Nine single-digit codes, "1" to "9".
	/// </summary>
	public class AdmissionTypeCode : IDENTIFIER_LIST
	{
		public AdmissionTypeCode()
		{
			_identifiers = new List<IDENTIFIER>();
			// The first argument is the code and the second its text; descriptions in this list
			// are full sentences.
			_identifiers.Add(new IDENTIFIER("1", "Emergency - The patient required immediate medical intervention as a result of severe, life threatening or potentially disabling conditions. Generally, the patient was admitted through the emergency room."));
			_identifiers.Add(new IDENTIFIER("2", "Urgent - The patient required immediate attention for the care and treatment of a physical or mental disorder.Generally, the patient was admitted to the first available, suitable accommodation."));
			_identifiers.Add(new IDENTIFIER("3", "Elective - The patient’s condition permitted adequate time to schedule the availability of a suitable accommodation."));
			_identifiers.Add(new IDENTIFIER("4", "Newborn"));
			_identifiers.Add(new IDENTIFIER("5", "Trauma Center - Visits to a trauma center / hospital as licensed or designated by the State or local government authority authorized to do so, or as verified by the American College of surgeons and involving a trauma activation."));
			// Codes 6, 7 and 8 share one description, so only the code tells these entries apart;
			// they are still full entries and their codes are present like any other.
			_identifiers.Add(new IDENTIFIER("6", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("7", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("8", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("9", "Information Not Available"));
		}
	}
	/// <summary>
	/// Digit codes "1" to "9" without "3", then the letters "B" to "F"; there is no "A" entry.
	/// </summary>
	public class AdmissionSourceCode : IDENTIFIER_LIST
	{
		public AdmissionSourceCode()
		{
			_identifiers = new List<IDENTIFIER>();
			_identifiers.Add(new IDENTIFIER("1", "Non - Health Care Facility Point of Origin(Physician Referral)"));
			_identifiers.Add(new IDENTIFIER("2", "Clinic"));
			// This description keeps a trailing space inside the string.
			_identifiers.Add(new IDENTIFIER("4", "Transfer from a Hospital (Different Facility) "));
			_identifiers.Add(new IDENTIFIER("5", "Transfer from a SNF or Intermediate Care Facility (ICF)"));
			_identifiers.Add(new IDENTIFIER("6", "Transfer from Another Health Care Facility"));
			_identifiers.Add(new IDENTIFIER("7", "Emergency Room(ER)"));
			_identifiers.Add(new IDENTIFIER("8", "Court / Law Enforcement"));
			_identifiers.Add(new IDENTIFIER("9", "Information Not Available"));
			_identifiers.Add(new IDENTIFIER("B", "Transfer From Another Home Health Agency"));
			_identifiers.Add(new IDENTIFIER("C", "Readmission to Same Home Health Agency"));
			_identifiers.Add(new IDENTIFIER("D", "Transfer from hospital inpatient in the same facility resulting in a separate claim to the payer"));
			_identifiers.Add(new IDENTIFIER("E", "Transfer from Ambulatory Surgery Center"));
			_identifiers.Add(new IDENTIFIER("F", "Transfer from Ambulatory Surgery Center"));
		}
	}
	/// <summary>
	/// Codes 01 to 09 carry a leading zero, so a lookup for "1" is not the same as one for "01".
	/// </summary>
	public class PatientStatusCode : IDENTIFIER_LIST
	{
		public PatientStatusCode()
		{
			_identifiers = new List<IDENTIFIER>();
			// Descriptions may contain semicolons and ampersands; they are plain strings and
			// nothing here splits them.
			_identifiers.Add(new IDENTIFIER("01", "Discharged to home or self care; jail or law enforcement; group home, foster care, & other residential care arrangements; Outpatient programs e.g. partial hospitalization, OP chemical dependency programs; assisted living facilities that are not state designated (routine discharge)"));
			_identifiers.Add(new IDENTIFIER("02", "Discharged/transferred to short-term general hospital for Inpatient Care"));
			_identifiers.Add(new IDENTIFIER("03", "Discharged/transferred to SNF with Medicare certification in anticipation of covered skilled care. Do not use this for transfers to a non-Medicare certified area. For Swing Beds see Code 61 below"));
			_identifiers.Add(new IDENTIFIER("04", "Discharged/transferred to an Intermediate Care Facility e.g. non-certified SNF beds, State designated Assisted Living Facilities"));
			_identifiers.Add(new IDENTIFIER("05", "Discharged/transferred to a designated cancer center or children's hospital"));
			_identifiers.Add(new IDENTIFIER("06", "Discharged/transferred to home under care of organized home health service organization in anticipation of covered skilled care. Dsch/Trans to home with written plan of care, foster care facility with home care & under home health agency with DME"));
			_identifiers.Add(new IDENTIFIER("07", "Left against medical advice or discontinued care. Patients who leave before triage or seen by physician"));
			// Placeholder codes such as this one are kept as full entries, so they belong to the
			// list just as the assigned codes do.
			_identifiers.Add(new IDENTIFIER("08", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("09", "Admitted as an inpatient to this hospital-only use on Medicare OP claims when services begin when those Medicare OP services are greater than 3 days prior to an admission"));
			_identifiers.Add(new IDENTIFIER("20", "Expired -used only when the patient dies"));
			_identifiers.Add(new IDENTIFIER("21", "Discharges or transfers to court/law enforcement; includes transfers to incarceration facilities such as jail, prison or other detention facilities. Effective 10/1/09"));
			_identifiers.Add(new IDENTIFIER("22", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("23", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("24", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("25", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("26", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("27", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("28", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("29", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("30", "Still a patient or expected to return for outpatient services-used when billing for LOA days or interim bills. It can be used for both IP or OP claims, for IP claims the claim needs to be greater than 60 days"));
			_identifiers.Add(new IDENTIFIER("31", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("32", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("33", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("34", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("35", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("36", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("37", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("38", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("39", "Reserved for National Assignment"));
			// The descriptions tie codes 40 to 42 to hospice claims, but the list applies no such
			// restriction and only holds the entries.
			_identifiers.Add(new IDENTIFIER("40", "Expired at home (Hospice claims only) used only on Medicare and TRICARE claims for hospice care"));
			_identifiers.Add(new IDENTIFIER("41", "Expired in a medical facility (hospital, SNF, Intermediate Care Facility, or free standing hospice) for hospice use only"));
			_identifiers.Add(new IDENTIFIER("42", "Expired - place unknown -this is used only on Medicare and TRICARE claims for Hospice only"));
			_identifiers.Add(new IDENTIFIER("43", "Discharged/transferred to a Federal hospital Dept of Defense hospitals, VA hospitals, VA Psych unit or VA nursing facilities"));
			_identifiers.Add(new IDENTIFIER("44", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("45", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("46", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("47", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("48", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("49", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("50", "Discharged/transferred to Hospice (home)-or alternative setting that is the patient's home such as nursing facility, and will receive in-home hospice services"));
			_identifiers.Add(new IDENTIFIER("51", "Discharged/transferred to Hospice medical facility- patient went to an IP facility that is qualified and the patient is to receive the general IP hospice level of care or hospice respite care. Used also if the patient is discharged from an IP acute care hospital to remain in hospital under hospice care"));
			_identifiers.Add(new IDENTIFIER("52", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("53", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("54", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("55", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("56", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("57", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("58", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("59", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("60", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("61", "Discharged/transferred within this institution to a hospital based Medicare approved swing bed. This is also used when discharged from an acute care hospital to a CAH swing bed"));
			_identifiers.Add(new IDENTIFIER("62", "Discharged/transferred to an inpatient rehabilitation facility including distinct part units of a hospital"));
			_identifiers.Add(new IDENTIFIER("63", "Discharged/transferred to a long term care hospital"));
			// This description refers to codes 03 and 04 by number; such references are text only,
			// and the list does not link entries to each other.
			_identifiers.Add(new IDENTIFIER("64", "Discharged/transferred to a nursing facility certified under Medicaid but not certified under Medicare. If the facility has some Medicare certified beds you should use patient status code 03 or 04 depending on the level of care the patient is receiving and if they are placed in a Medicare certified bed or not"));
			_identifiers.Add(new IDENTIFIER("65", "Discharged/transferred to a psychiatric hospital or psychiatric distinct part unit of a hospital"));
			_identifiers.Add(new IDENTIFIER("66", "Discharged/transferred to a Critical Access Hospital (CAH)"));
			_identifiers.Add(new IDENTIFIER("67", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("68", "Reserved for National Assignment"));
			_identifiers.Add(new IDENTIFIER("69", "Discharged/transferred to a designated disaster alternative care site"));
			// The block from 81 to 95 follows directly after 69, so codes 70 to 80 have no
			// entries, and neither do 10 to 19.
			_identifiers.Add(new IDENTIFIER("81", "Discharged to home or self-care with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("82", "Discharged/transferred to a short term general hospital for inpatient care with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("83", "Discharged/transferred to a skilled nursing facility (SNF) with Medicare certification with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("84", "Discharged/transferred to a facility that provides custodial or supportive care with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("85", "Discharged/transferred to a designated cancer center or children's hospital with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("86", "Discharged/transferred to home under care of organized home health service organization with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("87", "Discharged/transferred to court/law enforcement with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("88", "Discharged/transferred to a federal health care facility with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("89", "Discharged/transferred to a hospital-based Medicare approved swing bed with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("90", "Discharged/transferred to an inpatient rehabilitation facility (IRF) including rehabilitation distinct part units of a hospital with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("91", "Discharged/transferred to a Medicare certified long term care hospital (LTCH) with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("92", "Discharged/transferred to a nursing facility certified under Medicaid but not certified under Medicare with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("93", "Discharged/transferred to a psychiatric distinct part unit of a hospital with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("94", "Discharged/transferred to a critical access hospital (CAH) with a planned acute care hospital inpatient readmission"));
			_identifiers.Add(new IDENTIFIER("95", "Discharged/transferred to another type of health care institution not defined elsewhere in this code list with a planned acute care hospital inpatient readmission"));
		}
	}
	/// <summary>
	/// Six one-letter reason codes, "A" to "F", in alphabetical order.
	/// </summary>
	public class AmbulanceTransportReasonCode : IDENTIFIER_LIST
	{
		public AmbulanceTransportReasonCode()
		{
			_identifiers = new List<IDENTIFIER>();
			_identifiers.Add(new IDENTIFIER("A", "Patient was transported to nearest facility for care of symptoms, complaints, or both"));
			_identifiers.Add(new IDENTIFIER("B", "Patient was transported for the benefit of a preferred physician"));
			_identifiers.Add(new IDENTIFIER("C", "Patient was transported for the nearness of family members"));
			_identifiers.Add(new IDENTIFIER("D", "Patient was transported for the care of a specialist or for availability of specialized equipment"));
			_identifiers.Add(new IDENTIFIER("E", "Patient Transferred to Rehabilitation Facility"));
			_identifiers.Add(new IDENTIFIER("F", "Patient Transferred to Residential Facility"));
		}
	}

	/// <summary>
	/// Only "00" and "03" are present. "01" and "02" have no entry, and the single digit "0" does
	/// not match "00".
	/// </summary>
	public class AuthorizationInformationQualifier : IDENTIFIER_LIST
	{
		public AuthorizationInformationQualifier()
		{
			_identifiers = new List<IDENTIFIER>();
			_identifiers.Add(new IDENTIFIER("00", "No Authorization Information Present"));
			_identifiers.Add(new IDENTIFIER("03", "Additional Data Identification"));
		}
	}
	/// <summary>
	/// The digits "1" to "6" followed by the letters I, N, R and S; a code such as "7" or "A" has
	/// no entry.
	/// </summary>
	public class CertificationTypeCode : IDENTIFIER_LIST
	{
		public CertificationTypeCode()
		{
			_identifiers = new List<IDENTIFIER>();
			// Numeric codes here are single digits without leading zeros, unlike
			// PatientStatusCode, so "01" would not match "1".
			_identifiers.Add(new IDENTIFIER("1", "Appeal - Immediate"));
			_identifiers.Add(new IDENTIFIER("2", "Appeal - Standard"));
			_identifiers.Add(new IDENTIFIER("3", "Cancel"));
			_identifiers.Add(new IDENTIFIER("4", "Extension"));
			_identifiers.Add(new IDENTIFIER("5", "Notification"));
			_identifiers.Add(new IDENTIFIER("6", "Verification"));
			_identifiers.Add(new IDENTIFIER("I", "Initial"));
			_identifiers.Add(new IDENTIFIER("N", "Reconsideration"));
			_identifiers.Add(new IDENTIFIER("R", "Renewal"));
			_identifiers.Add(new IDENTIFIER("S", "Revised"));
		}
	}
	#endregion
}
