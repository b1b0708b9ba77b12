/*
 * Parses one X12 278 message body into a Message, checking each hierarchical level as it goes and
 * writing routing and lookup results onto the caller's MessageBase. The text is cut into chunks at
 * each HL segment, and each chunk is cut into segments. ST, BHT and SE fill the header and
 * trailer, while each HL segment passes its whole chunk to the parser for its level code. Locals
 * set at one level (the fee vendor list, SSN, last name, vendor ids and the multi-patient flag)
 * are read at later levels, so the levels must arrive in the order 20, 21, 22, EV, SS. The first
 * level with validation errors sets ErrorFound and stops the parse, so the caller reads both the
 * returned Message and the updated MessageBase.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278.XModel;
using X12Engine.BLL.X12._278.XParse;
using System.IO;
using X12Engine.Properties;
using System.Globalization;

namespace X12Engine.BLL.X12._278
{
    /// <summary>
    /// Holds no fields. Everything Parse carries between HL levels lives in its locals or on the
    /// MessageBase the caller passes by reference.
    /// </summary>
    public static class MessageManager
    {
        /// <summary>
        /// Returns the parsed Message with ErrorFound set when a level id repeats or any level
        /// fails its checks. messageBase is updated in place with the queue id, vendors, patient,
        /// dates, trace numbers and reference number. A return with ErrorFound still false can also
        /// come from a lost connection during the vendor lookup, and only
        /// messageBase.ValidConnection shows that case.
        /// </summary>
        public static Message Parse(string message,ref MessageBase messageBase)
        {
            // Set at the subscriber level when several known patients match the vendor's stations.
            // The EV level then picks the patient through the authorization lookup instead of
            // relying on the subscriber-level name and birth date checks.
            bool multiPatient = false;
            Message m = new Message();
            // Filled at the requester level and read at the subscriber level to keep only patients
            // whose Sta3n matches some vendor. It stays empty when the requester level is absent
            // or its qualifier triggers no lookup, and then no patient survives the station
            // filter.
            List<SFeeVendor> feeVendors = new List<SFeeVendor>();
            // The full result of the SSN lookup. Its count is needed, alongside the filtered list,
            // to decide whether more than one patient is in play.
            List<SPatient> sPatients = new List<SPatient>();
            // Subscriber name and id captured at level 22 and reused at the EV level for the
            // last-name comparison and the authorization lookup.
            string userFirstName = "";
            string userLastName = "";
            string SSN = "";
            // Only the one of these three that matches the requester's id qualifier gets set. The
            // other two stay null and are passed as null to the patient-vendor lookup at the EV
            // level.
            string vendorIDNumber=null;
            string feeVendorNPI=null;
            string medicareID = null;
            // A birth date must be exactly eight digits in year-month-day order. For example
            // "19800229" parses, but "19810229" fails because that year has no 29 February, and it
            // draws a 58 rejection.
            string[] formats = { "yyyyMMdd" };
            // Serves only as the out target of the date parses. The parsed value itself is never
            // read; the text is compared instead.
            DateTime dt = new DateTime();

            // Each chunk is expected to hold one HL segment and the segments after it up to the
            // next HL. The segments that come before the first HL, such as ST and BHT, land in the
            // first chunk.
            string[] parentTransactions = Utils.Split(message, "HL" + Settings.Data_Element_Separator);
            if (parentTransactions != null)
            {
                string[] hlIds = null;
                foreach (string parentTransaction in parentTransactions)
                {
                    // Splitting on the segment terminator leaves an empty entry after a trailing
                    // terminator. The IsNullOrEmpty test below skips that entry.
                    string[] transactions = parentTransaction.Split(Settings.Segment_Terminator);
                    if (transactions != null)
                    {
                        foreach (string transaction in transactions)
                        {
                            if (string.IsNullOrEmpty(transaction))
                                continue;
                            // Element 0 is the segment id and is matched regardless of case.
                            // Segments with any other id fall through the switch unmatched; they
                            // still reach their level parser, because each level parser receives
                            // the whole chunk.
                            string[] de = transaction.Split(Settings.Data_Element_Separator);
                            if (de != null)
                            {
                                switch (de[0].ToUpper())
                                {
                                    // Header, BHT and trailer are each parsed from their single
                                    // segment text. A repeated segment of the same kind overwrites
                                    // the earlier result.
                                    case "ST"://transaction set header
                                        m.TransactionSetHeader = STManager.Parse(transaction);
                                        break;
                                    case "BHT"://beginning of hierarchical transaction
                                        
                                        m.BeginningOfHierarchicalTransaction = BHTManager.Parse(transaction);
                                        break;
                                    case "SE"://transaction set trailer
                                        m.TransactionSetTrailer = SEManager.Parse(transaction);
                                        break;

                                    // The HL segment needs at least four elements. Element 1 is
                                    // the level id and element 3 is the level code that chooses
                                    // the branch below.
                                    case "HL":
                                        string hlIndex = de[1];
                                        string hlType = de[3].ToUpper();
                                        // A repeated level id stops the parse at once with
                                        // ErrorFound set and no rejection entry attached to any
                                        // level.
                                        if (Utils.Contains(hlIds, hlIndex))
                                        {
                                             m.ErrorFound=true;
                                            return m;
                                        }
                                        else
                                        {
                                            Utils.AddToArray(ref hlIds, hlIndex);
                                        }
                                        // UMO level. It depends on the BHT segment having been
                                        // parsed earlier in the message.
                                        if (hlType == "20")//UMO Detail
                                        {
                                            
                                            m.UmoDetail = UmoDetailManager.Parse(parentTransaction);
                                            // A missing BHT or purpose code gives an empty string,
                                            // which fails whichever transaction-type check applies
                                            // below.
                                            string bhtCode = m.BeginningOfHierarchicalTransaction != null && m.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode != null ?
                                                m.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode.Code : "";
   
                                            // Under X217 the purpose code must be "13", and under
                                            // X215 it must be "28". Any other combination adds a
                                            // 42 rejection, and no check runs for any other
                                            // configured transaction type.
                                            if ((Settings.TransType == "005010X217" && bhtCode != "13") ||
                                                (Settings.TransType == "005010X215" && bhtCode != "28"))
                                                m.UmoDetail.RequestValidation.Add(AAAManager.GetAAA("N", "42", "C", "217.Invalid BHT transactionSetPurposeCode"));
                                            // After the check the BHT codes are overwritten with
                                            // fixed values: "11" and "18" under X217, "49"
                                            // otherwise. Anything that reads the Message
                                            // afterwards sees these values, not the received
                                            // codes.
                                            if (Settings.TransType == "005010X217")
                                            {
                                                m.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode = new IDENTIFIER("11");
                                                m.BeginningOfHierarchicalTransaction.TransactionTypeCode = new IDENTIFIER("18");
                                            }
                                            else
                                                m.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode = new IDENTIFIER("49");

                                            // Each of the three UMO values falls back to an empty
                                            // string when any link in the name chain is null.
                                            string entityCode = m.UmoDetail.UMOName != null && m.UmoDetail.UMOName.IndividualOrOrganizationName != null &&
                                                m.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode != null ?
                                                m.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code : "";
                                            string umoId = m.UmoDetail.UMOName != null && m.UmoDetail.UMOName.IndividualOrOrganizationName != null &&
                                                m.UmoDetail.UMOName.IndividualOrOrganizationName.IdentificationCode != null ?
                                                m.UmoDetail.UMOName.IndividualOrOrganizationName.IdentificationCode : "";
                                            string umoName = m.UmoDetail.UMOName != null && m.UmoDetail.UMOName.IndividualOrOrganizationName != null &&
                                                m.UmoDetail.UMOName.IndividualOrOrganizationName.NameLastOrOrganizationName != null ?
                                                m.UmoDetail.UMOName.IndividualOrOrganizationName.NameLastOrOrganizationName : "";
                                            // An else-if chain, so at most one UMO rejection is
                                            // added. A missing name or id draws T4, then a blank
                                            // or 1P/2B/36 entity code draws 79, then an id that
                                            // differs from the configured UMOIdCode draws 79. For
                                            // example, entity "X3" with a name and the configured
                                            // id passes all three tests.
                                            if (umoName.Length == 0 || umoId.Length == 0)
                                                m.UmoDetail.RequestValidation.Add(AAAManager.GetAAA("N", "T4", "C", "Payer Name or Identifier Missing"));
                                            else if (entityCode == "" || entityCode == "1P" || entityCode == "2B" || entityCode == "36")
                                                m.UmoDetail.RequestValidation.Add(AAAManager.GetAAA("N", "79", "C", "217.Invalid EntityIdCode should not be " + entityCode));
                                            else if (umoId != X12Engine.Properties.Settings.Default.UMOIdCode)
                                                m.UmoDetail.RequestValidation.Add(AAAManager.GetAAA("N", "79", "C", "217.Invalid Participant Identification <> " + X12Engine.Properties.Settings.Default.UMOIdCode));
                                            
                                            // Rejections that UmoDetailManager added itself are
                                            // counted too, whether they sit on the detail, its
                                            // name or its other part. Any of them ends the parse
                                            // here.
                                            int umoDetailCount = m.UmoDetail != null ? m.UmoDetail.RequestValidation.Count : 0;
                                            int umoDetailNameCount = m.UmoDetail.UMOName != null ? m.UmoDetail.UMOName.RequestValidation.Count : 0;
                                            int umoDetailOtherCount = m.UmoDetail.Other != null ? m.UmoDetail.Other.RequestValidation.Count : 0;

                                            if (umoDetailCount > 0 || umoDetailNameCount > 0 || umoDetailOtherCount > 0)
                                            {
                                                m.ErrorFound = true;
                                                return m;
                                            }
                                        }
                                        else if (hlType == "21")//Requester Detail
                                        {
                                           // Requester level. It finds the fee vendors that the
                                           // subscriber and EV levels depend on.
                                           RequesterDetail requesterDetail= RequesterDetailManager.Parse(parentTransaction);
                                           m.RequesterDetail = requesterDetail;
                                           // The provider id is taken only when a qualifier
                                           // element is present. An id that arrives without a
                                           // qualifier becomes empty and draws the 43 missing-id
                                           // rejection.
                                           string providerID = requesterDetail.RequesterName != null && requesterDetail.RequesterName.IndividualOrOrganizationName != null &&
                                               requesterDetail.RequesterName.IndividualOrOrganizationName.IdentificationCodeQualifier != null &&
                                               !string.IsNullOrEmpty(requesterDetail.RequesterName.IndividualOrOrganizationName.IdentificationCode) ?
                                               requesterDetail.RequesterName.IndividualOrOrganizationName.IdentificationCode : "";
                                           string providerIdQualifier = requesterDetail.RequesterName != null && requesterDetail.RequesterName.IndividualOrOrganizationName != null &&
                                               requesterDetail.RequesterName.IndividualOrOrganizationName.IdentificationCodeQualifier != null &&
                                               !string.IsNullOrEmpty(requesterDetail.RequesterName.IndividualOrOrganizationName.IdentificationCodeQualifier.Code) ?
                                               requesterDetail.RequesterName.IndividualOrOrganizationName.IdentificationCodeQualifier.Code : "";
                                           // The qualifier is recorded before any lookup, so the
                                           // caller has it even when parsing stops at this level.
                                           messageBase.VendorQualifier = providerIdQualifier;
                                           // The qualifier chooses the lookup: 24 or 34 search by
                                           // vendor id number, XV by Medicare id and XX by NPI.
                                           // Any other qualifier triggers no lookup and leaves the
                                           // vendor list empty, so a present id then draws the 51
                                           // not-on-file rejection.
                                           if (providerIdQualifier == "24" || providerIdQualifier=="34")
                                           {
                                               feeVendors = new AuthorizationManager().GetVendorByIDNumber(providerID, ref messageBase);
                                               vendorIDNumber = providerID;
                                           }
                                           else if (providerIdQualifier == "XV")
                                           {
                                               feeVendors = new AuthorizationManager().GetVendorByMedicareIDNumber(providerID, ref messageBase);
                                               medicareID = providerID;
                                           }
                                           else if (providerIdQualifier == "XX")
                                           {
                                               feeVendors = new AuthorizationManager().GetVendorByNPI(providerID, ref messageBase);
                                               feeVendorNPI = providerID;
                                           }
                                            // The lookups report connection state on messageBase.
                                            // When it is false the parse returns with ErrorFound
                                            // unset, so the caller must test ValidConnection
                                            // itself. With a qualifier that triggers no lookup,
                                            // this test reads whatever value messageBase already
                                            // held.
                                            if (!messageBase.ValidConnection)
                                                return m;
                                            // A missing id and an unknown vendor both route to
                                            // queue 11. Only a found vendor list is stored on
                                            // messageBase, together with the id used to find it.
                                            if (providerID.Length == 0)
                                            {
                                                m.RequesterDetail = requesterDetail;

                                                m.RequesterDetail.RequestValidation.Add(AAAManager.GetAAA("N", "43", "C", "HL2.RequesterDetail - Invalid/Missing Provider Identification"));
                                                messageBase.QueueId = 11;
                                            }
                                            else if (feeVendors.Count == 0 )
                                            {
                                                m.RequesterDetail = requesterDetail;
                                                // Under NPI an unknown vendor draws code 43; under
                                                // the other qualifiers it draws code 51.
                                                if (providerIdQualifier=="XX")
                                                    m.RequesterDetail.RequestValidation.Add(AAAManager.GetAAA("N", "43", "C", "HL2.RequesterDetail - Provider Not Found"));
                                                else
                                                    m.RequesterDetail.RequestValidation.Add(AAAManager.GetAAA("N", "51", "C", "HL2.RequesterDetail - Provider Not on File"));
                                                messageBase.QueueId = 11;
                                            }
                                            else
                                            {
                                                messageBase.FeeVendors = feeVendors;
                                                messageBase.FeeVendorIDNumber = providerID;
                                            }

                                             // The counts cover the requester detail, its name and
                                             // its other part, including any entries added by
                                             // RequesterDetailManager.
                                             int rdCount = m.RequesterDetail != null ? m.RequesterDetail.RequestValidation.Count : 0;
                                             int rdNameCount = m.RequesterDetail.RequesterName != null ? m.RequesterDetail.RequesterName.RequestValidation.Count : 0;
                                             int rdOtherCount = m.RequesterDetail.Other != null ? m.RequesterDetail.Other.RequestValidation.Count : 0;

                                             // Merges the rejections of the three lists into one,
                                             // keeping the first entry for each reject code. The
                                             // codes seen so far are held in a colon-delimited
                                             // string: after codes 43 and 51 it reads ":43:51:",
                                             // so a second 43 matches ":43:" and is skipped. One
                                             // counter runs across all three loops, and each loop
                                             // stops once the counter reaches nine.
                                             if (rdCount > 0 || rdNameCount > 0 || rdOtherCount > 0)
                                             {
                                                 List<AAA> tempList = new List<AAA>();
                                                 string tempCodes=":";
                                                 int tempLength=0;
                                                 if (m.RequesterDetail != null)
                                                 {
                                                     foreach (AAA aaa in m.RequesterDetail.RequestValidation)
                                                     {
                                                         if (tempCodes.Contains(":" + aaa.RejectReasonCode.Code + ":"))
                                                             continue;
                                                         tempList.Add(aaa);
                                                         tempCodes = tempCodes + aaa.RejectReasonCode.Code + ":";
                                                         tempLength++;
                                                         if (tempLength >= 9)
                                                             break;
                                                     }
                                                     // Each source list is emptied after its entries are
                                                     // copied, so the merged list assigned below is the
                                                     // only place the rejections remain.
                                                     m.RequesterDetail.RequestValidation.Clear();
                                                 }
                                                 // Same pass over the name's rejections. It continues
                                                 // with the codes string and the counter left by the
                                                 // previous loop, so a code already taken from the
                                                 // detail is not repeated.
                                                 if (m.RequesterDetail.RequesterName != null)
                                                 {
                                                     foreach (AAA aaa in m.RequesterDetail.RequesterName.RequestValidation)
                                                     {
                                                         if (tempCodes.Contains(":" + aaa.RejectReasonCode.Code + ":"))
                                                             continue;
                                                         tempList.Add(aaa);
                                                         tempCodes = tempCodes + aaa.RejectReasonCode.Code + ":";
                                                         tempLength++;
                                                         if (tempLength >= 9)
                                                             break;
                                                     }
                                                     m.RequesterDetail.RequesterName.RequestValidation.Clear();
                                                 }
                                                 // Same pass over the other part's rejections, still
                                                 // sharing the codes string and the counter.
                                                 if (m.RequesterDetail.Other != null)
                                                 {
                                                     foreach (AAA aaa in m.RequesterDetail.Other.RequestValidation)
                                                     {
                                                         if (tempCodes.Contains(":" + aaa.RejectReasonCode.Code + ":"))
                                                             continue;
                                                         tempList.Add(aaa);
                                                         tempCodes = tempCodes + aaa.RejectReasonCode.Code + ":";
                                                         tempLength++;
                                                         if (tempLength >= 9)
                                                             break;
                                                     }
                                                     m.RequesterDetail.Other.RequestValidation.Clear();
                                                 }
                                                 // From here on only the top-level list carries this
                                                 // level's errors, and the Message returns with
                                                 // ErrorFound set.
                                                 m.RequesterDetail.RequestValidation = tempList;
                                                 m.ErrorFound = true;
                                                 return m;
                                             }
                                        }
                                        else if (hlType == "22")//Subscriber Detail
                                        {
                                            // Subscriber level. It matches the subscriber to a
                                            // known patient at one of the vendor's stations and
                                            // checks the name and birth date against that patient.
                                            if (m.SubscriberDetail == null)
                                                m.SubscriberDetail = new List<SubscriberDetail>();
                                            SubscriberDetail subscriberDetail = SubscriberDetailManager.Parse(parentTransaction);
                                            // SubscriberName must be non-null here. A missing DMG
                                            // segment or date gives an empty string, which is
                                            // stored trimmed on messageBase and used by the date
                                            // checks here and at the EV level.
                                            string dobString = subscriberDetail.SubscriberName.DemographicInformation != null && subscriberDetail.SubscriberName.DemographicInformation.DateTimePeriod != null ?
                                                subscriberDetail.SubscriberName.DemographicInformation.DateTimePeriod : "";
                                            messageBase.DateOfBirth = dobString.Trim();
                                            userFirstName = subscriberDetail.SubscriberName.IndividualOrOrganizationName != null && subscriberDetail.SubscriberName.IndividualOrOrganizationName.NameFirst != null ?
                                                subscriberDetail.SubscriberName.IndividualOrOrganizationName.NameFirst: "";
                                            userLastName = subscriberDetail.SubscriberName.IndividualOrOrganizationName != null && subscriberDetail.SubscriberName.IndividualOrOrganizationName.NameLastOrOrganizationName != null ? 
                                                subscriberDetail.SubscriberName.IndividualOrOrganizationName.NameLastOrOrganizationName : "";
                                            // The subscriber identification code serves as the SSN
                                            // for the patient lookup and is also copied to
                                            // messageBase.
                                            SSN = !string.IsNullOrEmpty(subscriberDetail.SubscriberName.IndividualOrOrganizationName.IdentificationCode)?subscriberDetail.SubscriberName.IndividualOrOrganizationName.IdentificationCode:"";
                                            messageBase.SSN = SSN;
                                            messageBase.NameFirst = userFirstName;
                                            messageBase.NameLast = userLastName;
                                            // Looks the patient up by SSN alone, then the nested
                                            // loops keep each patient whose Sta3n equals some
                                            // vendor's. A patient is added once for each matching
                                            // vendor, so two vendors at the same station put that
                                            // patient in the list twice.
                                            sPatients=new AuthorizationManager().GetPatient(SSN);
                                            List<SPatient> sPatientsTemp = new List<SPatient>();
                                            foreach (SFeeVendor sFeeVendor in feeVendors)
                                            {
                                                foreach (SPatient sPatient in sPatients)
                                                {
                                                    if (sPatient.Sta3n == sFeeVendor.Sta3n)
                                                        sPatientsTemp.Add(sPatient);
                                                }
                                            }

                                            // No patient for the SSN draws 64, and patients found
                                            // only at other stations draw AA. Both cases route to
                                            // queue 2 and skip every check below.
                                            if (sPatients.Count == 0 )
                                            {
                                                subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "64", "C", "HL3.SubscriberDetail - Invalid/Missing Patient ID"));
                                                
                                                messageBase.QueueId = 2;
                                            }
                                            else if (sPatientsTemp.Count == 0)
                                            {
                                                subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "AA", "C", "HL3.SubscriberDetail - Authorization not found"));
                                                
                                                messageBase.QueueId = 2;
                                            }
                                            else
                                            {
                                                // sPatientsTemp has at least one entry here, so the
                                                // flag is set when it has two or more and the SSN
                                                // lookup returned more than one patient. Example:
                                                // with three patients on file and two at vendor
                                                // stations the flag is set; one patient matching two
                                                // vendors at the same station gives two entries but
                                                // leaves it clear.
                                                if (sPatientsTemp.Count > 0 && sPatients.Count > 1 && sPatientsTemp.Count != 1)
                                                    multiPatient=true;
                                                // The first station match drives the single-patient
                                                // checks. When multiPatient is set, this match
                                                // serves only for the null test further down.
                                                SPatient sPatient = sPatientsTemp[0];
                                                // A DMG segment with an empty date draws 58, and a
                                                // non-empty date that is not a valid yyyyMMdd value
                                                // also draws 58. With no DMG segment and no date,
                                                // nothing is added.
                                                if (subscriberDetail.SubscriberName.DemographicInformation != null && messageBase.DateOfBirth.Length == 0)
                                                    subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "58", "C", "Invalid/Missing Date of Birth - " + messageBase.DateOfBirth));
                                                else if (messageBase.DateOfBirth.Length > 0)
                                                {
                                                    if (!DateTime.TryParseExact(messageBase.DateOfBirth,
                                                        formats, new CultureInfo("en-US"),
                                                        DateTimeStyles.None, out dt))
                                                    {
                                                        subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "58", "C", "Invalid/Missing Date of Birth - " + messageBase.DateOfBirth));    
                                                    }
                                                }

                                                // A missing SSN adds 64 and 72 and discards the
                                                // matched patient, so the not-found branch below
                                                // runs as well.
                                                if (SSN.Length == 0) 
                                                {
                                                    subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "64", "C", "HL3.SubscriberDetail - Invalid/Missing Patient ID"));

                                                    subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "72", "C", "HL3.SubscriberDetail - Invalid/Missing Subscriber/Insured ID"));
                                                    sPatient = null;
                                                }

                                                if (userLastName.Length == 0)
                                                {
                                                    subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "73", "C", "HL3.SubscriberDetail - Invalid/Missing Subscriber/Insured Name"));
                                                }
                                                
                                                // With no usable patient, adds 65 when the last name
                                                // is also missing, adds 64 when an SSN is present,
                                                // and always adds 67 Patient Not Found.
                                                if (sPatient == null)
                                                {
                                                    if (userLastName.Length == 0)
                                                        subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "65", "C", "HL3.SubscriberDetail - Invalid/Missing Patient Name"));
                                                    if (SSN.Length > 0)
                                                        subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "64", "C", "HL3.SubscriberDetail - Invalid/Missing Patient ID"));
                                                    subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "67", "C", "HL3.SubscriberDetail - Patient Not Found"));
                                                }
                                                else if (!multiPatient)
                                                {
                                                    // Last names are compared on at most their first
                                                    // five letters, upper-cased. "Johnson" on file and
                                                    // "JOHNSTON" sent both give "JOHNS" and match, while
                                                    // "Smith" and "Smyth" differ. An empty sent name
                                                    // always counts as a mismatch.
                                                    string patientLastName = sPatient.PatientLastName.Length > 5 ? sPatient.PatientLastName.ToUpper().Substring(0, 5) : sPatient.PatientLastName.ToUpper();
                                                    string userLastNameCompare = userLastName.Length > 5 ? userLastName.ToUpper().Substring(0, 5) : userLastName.ToUpper();
                                                    if (patientLastName != userLastNameCompare || userLastName.Length == 0)
                                                        subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "65", "C", "HL3.SubscriberDetail - Mismatched Patient Last Name"));

                                                    // Only a date that parses is compared. It is matched
                                                    // as text against the on-file date formatted the
                                                    // same way, and an on-file patient with no date
                                                    // gives "", which always mismatches and reports an
                                                    // empty Onfile value.
                                                    if (messageBase.DateOfBirth.Length > 0)
                                                    {
                                                        if (DateTime.TryParseExact(messageBase.DateOfBirth,
                                                               formats, new CultureInfo("en-US"),
                                                               DateTimeStyles.None, out dt))
                                                        {
                                                            string dteOnFile = sPatient.DateOfBirth.HasValue ? Convert.ToDateTime(sPatient.DateOfBirth).ToString("yyyyMMdd") : "";
                                                            if (messageBase.DateOfBirth != dteOnFile)
                                                                subscriberDetail.RequestValidation.Add(AAAManager.GetAAA("N", "71", "C", "HL3.SubscriberDetail - Invalid/Missing/Mismatch Date-of-Birth.  Onfile=" + dteOnFile));
                                                        }
                                                    }
                                                    // The patient is stored only on the single-patient
                                                    // path; with multiPatient set, it is stored later at
                                                    // the EV level.
                                                    messageBase.Patient = sPatient;
                                                }

                                            }
                                            // Same merge as at the requester level: one entry per
                                            // reject code across the detail, name and other lists,
                                            // each loop stopping once the shared counter reaches
                                            // nine.
                                            int sdCount = subscriberDetail != null ? subscriberDetail.RequestValidation.Count : 0;
                                            int sdNameCount = subscriberDetail.SubscriberName != null  ? subscriberDetail.SubscriberName.RequestValidation.Count : 0;
                                            int sdOtherCount = subscriberDetail.Other != null  ? subscriberDetail.Other.RequestValidation.Count : 0;

                                            if (sdCount > 0 || sdNameCount > 0 || sdOtherCount > 0)
                                            {
                                                List<AAA> tempList = new List<AAA>();
                                                string tempCodes = ":";
                                                int tempLength = 0;
                                                if (subscriberDetail != null)
                                                {
                                                    foreach (AAA aaa in subscriberDetail.RequestValidation)
                                                    {
                                                        if (tempCodes.Contains(":" + aaa.RejectReasonCode.Code + ":"))
                                                            continue;
                                                        tempList.Add(aaa);
                                                        tempCodes = tempCodes + aaa.RejectReasonCode.Code + ":";
                                                        tempLength++;
                                                        if (tempLength >= 9)
                                                            break;
                                                    }
                                                    subscriberDetail.RequestValidation.Clear();
                                                }
                                                if (subscriberDetail.SubscriberName != null)
                                                {
                                                    foreach (AAA aaa in subscriberDetail.SubscriberName.RequestValidation)
                                                    {
                                                        if (tempCodes.Contains(":" + aaa.RejectReasonCode.Code + ":"))
                                                            continue;
                                                        tempList.Add(aaa);
                                                        tempCodes = tempCodes + aaa.RejectReasonCode.Code + ":";
                                                        tempLength++;
                                                        if (tempLength >= 9)
                                                            break;
                                                    }
                                                    subscriberDetail.SubscriberName.RequestValidation.Clear();
                                                }
                                                if (subscriberDetail.Other != null)
                                                {
                                                    foreach (AAA aaa in subscriberDetail.Other.RequestValidation)
                                                    {
                                                        if (tempCodes.Contains(":" + aaa.RejectReasonCode.Code + ":"))
                                                            continue;
                                                        tempList.Add(aaa);
                                                        tempCodes = tempCodes + aaa.RejectReasonCode.Code + ":";
                                                        tempLength++;
                                                        if (tempLength >= 9)
                                                            break;
                                                    }
                                                    subscriberDetail.Other.RequestValidation.Clear();
                                                }
                                                subscriberDetail.RequestValidation = tempList;
                                                // Unlike the requester level, the failing subscriber
                                                // detail is still appended to the Message before the
                                                // return.
                                                m.SubscriberDetail.Add(subscriberDetail);
                                                m.ErrorFound = true;
                                                return m;
                                            }
                                            else
                                                m.SubscriberDetail.Add(subscriberDetail);
                                        }
                                        else if (hlType == "23")//Dependent Detail
                                        {
                                            // Dependent level.
                                            if (m.DependentDetail == null)
                                                m.DependentDetail = new List<DependentDetail>();
                                            DependentDetail dependentDetail = DependentDetailManager.Parse(parentTransaction);
                                            // Any parsed dependent routes to queue 2.
                                            if (dependentDetail != null)
                                                messageBase.QueueId = 2;
                                            int depDetailCount = dependentDetail != null ? dependentDetail.RequestValidation.Count : 0;
                                            int depDetailNameCount = dependentDetail.DependentName != null ? dependentDetail.DependentName.RequestValidation.Count : 0;
                                            int depDetailOtherCount = dependentDetail.Other != null ? dependentDetail.Other.RequestValidation.Count : 0;

                                                // Every dependent level adds 65 and 67 and ends the
                                                // parse with ErrorFound set, whatever its parser
                                                // found, so a message with a dependent level never
                                                // reaches the EV or SS levels.
                                                dependentDetail.RequestValidation.Add(AAAManager.GetAAA("N", "65", "C", "HL4.DependentDetail - Missing Patient (23 dependent)"));
                                                dependentDetail.RequestValidation.Add(AAAManager.GetAAA("N", "67", "C", "HL4.DependentDetail - Patient Not Found"));
                                                m.DependentDetail.Add(dependentDetail);
                                                m.ErrorFound = true;
                                                return m;
                                        }
                                        else if (hlType == "EV")//Patient Event Detail
                                        {
                                            // Patient event level. It joins trace numbers, pairs
                                            // the dates, settles multi-patient cases, checks the
                                            // review codes and sets the routing queue.
                                            if (m.PatientEventDetail == null)
                                                m.PatientEventDetail = new List<PatientEventDetail>();
                                            PatientEventDetail patientEventDetail = PatientEventDetailManager.Parse(parentTransaction);
                                            m.PatientEventDetail.Add(patientEventDetail);
                                            // Trace references are appended, each followed by a
                                            // comma, to whatever is already on messageBase, and
                                            // then the last comma is cut. Starting from an empty
                                            // value, references "A1" and "B2" give "A1,B2".
                                            if (patientEventDetail.PatientEventTraceNumber != null)
                                            {
                                                foreach (TRN trn in patientEventDetail.PatientEventTraceNumber)
                                                {
                                                    messageBase.EventTraceNumber += trn.ReferenceIdentification1 + ",";
                                                }
                                                messageBase.EventTraceNumber = messageBase.EventTraceNumber.Substring(0, messageBase.EventTraceNumber.Length - 1);
                                            }
                                            // Each date stays null unless its segment is present
                                            // and GetDate or GetDates fills it.
                                            DateTime? eventFromDate = null;
                                            DateTime? eventToDate = null;
                                            DateTime? issueDate = null;
                                            DateTime? admissionDateFrom = null;
                                            DateTime? admissionDateTo = null;
                                            if (patientEventDetail.EventDate != null)
                                                patientEventDetail.EventDate.GetDates(ref eventFromDate, ref eventToDate);
                                            if (patientEventDetail.CertificationIssueDate != null)
                                                patientEventDetail.CertificationIssueDate.GetDate(ref issueDate);
                                            if (patientEventDetail.AdmissionDate != null)
                                                patientEventDetail.AdmissionDate.GetDates(ref admissionDateFrom, ref admissionDateTo);

                                            // A one-sided range is closed on itself: a from date
                                            // alone makes the to date equal to it, and a to date
                                            // alone does the reverse. Both null stays null.
                                            if (eventFromDate != null || eventToDate != null)
                                            {
                                                if (eventFromDate != null && eventToDate == null)
                                                {
                                                    eventToDate = eventFromDate;
                                                }
                                                if (eventFromDate == null && eventToDate != null)
                                                {
                                                    eventFromDate = eventToDate;
                                                }
                                            }

                                            // The admission range follows the same rule, so the
                                            // patient-vendor lookup always gets either both ends
                                            // or neither.
                                            if (admissionDateFrom != null || admissionDateTo != null)
                                            {
                                                if (admissionDateFrom != null && admissionDateTo == null)
                                                {
                                                    admissionDateTo = admissionDateFrom;
                                                }
                                                if (admissionDateFrom == null && admissionDateTo != null)
                                                {
                                                    admissionDateFrom = admissionDateTo;
                                                }
                                            }

                                            // The paired dates go both to messageBase and to the
                                            // event detail. The single issue date fills both ends
                                            // of the detail's issue range.
                                            messageBase.EventFromDate = eventFromDate;
                                            messageBase.EventToDate = eventToDate;
                                            messageBase.IssueDate = issueDate;
                                            messageBase.AdmissionDateFrom = admissionDateFrom;
                                            messageBase.AdmissionDateTo = admissionDateTo;
                                            patientEventDetail.FromDate = eventFromDate;
                                            patientEventDetail.ToDate = eventToDate;
                                            patientEventDetail.IssueDateFrom = issueDate;
                                            patientEventDetail.IssueDateTo = issueDate;
                                            patientEventDetail.AdmissionDateFrom = admissionDateFrom;
                                            patientEventDetail.AdmissionDateTo = admissionDateTo;
                                            string requestType = patientEventDetail.HealthCareServicesReviewInformation != null && 
                                                patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode != null  ?
                                                patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code : "";
                                            // Request category AR needs an admission date. Without
                                            // one it draws 57, and the flag also blocks the
                                            // authorization lookup below.
                                            bool admissionDateValid = true;
                                            if (requestType == "AR")
                                            {
                                                if (admissionDateFrom == null)
                                                {
                                                    patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "57", "C", "Invalid/missing admission date."));
                                                    admissionDateValid = false;
                                                }
                                            }
                                            // With several candidate patients, the authorization
                                            // lookup narrows them using the SSN, the paired dates
                                            // and whichever vendor id was set at the requester
                                            // level.
                                            if (multiPatient && admissionDateValid)
                                            {
                                                List<PatientVendor> patientVendor=new AuthorizationManager().GetPatientVendor(SSN, eventFromDate, eventToDate,admissionDateFrom,admissionDateTo,vendorIDNumber,feeVendorNPI,medicareID);
                                               
                                                if (patientVendor.Count > 0)
                                                {
                                                    // The first returned row picks the patient, who is
                                                    // then checked as on the single-patient path. Here
                                                    // each mismatch adds AA as well as its own code.
                                                    SPatient patient = new AuthorizationManager().GetPatientBySID(patientVendor[0].PatientSID);
                                                    string patientLastName = patient.PatientLastName.Length > 5 ? patient.PatientLastName.ToUpper().Substring(0, 5) : patient.PatientLastName.ToUpper();
                                                    string userLastNameCompare = userLastName.Length > 5 ? userLastName.ToUpper().Substring(0, 5) : userLastName.ToUpper();
                                                    if (patientLastName != userLastNameCompare || userLastName.Length == 0)
                                                    {
                                                        patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "65", "C", "HL3.SubscriberDetail - Mismatched Patient Last Name"));
                                                        patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "AA", "C", "Authorization not found"));
                                                    }

                                                    if (messageBase.DateOfBirth.Length > 0)
                                                    {
                                                        if (DateTime.TryParseExact(messageBase.DateOfBirth,
                                                               formats, new CultureInfo("en-US"),
                                                               DateTimeStyles.None, out dt))
                                                        {
                                                            string dteOnFile = patient.DateOfBirth.HasValue ? Convert.ToDateTime(patient.DateOfBirth).ToString("yyyyMMdd") : "";
                                                            if (messageBase.DateOfBirth != dteOnFile)
                                                            {
                                                                patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "71", "C", "HL3.SubscriberDetail - Invalid/Missing/Mismatch Date-of-Birth.  Onfile=" + dteOnFile));
                                                                patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "AA", "C", "Authorization not found"));
                                                            }
                                                        }
                                                    }
                                                    // The patient is stored even when a check failed.
                                                    // The vendor list on messageBase is replaced by one
                                                    // vendor per returned row, looked up by SID, so rows
                                                    // that share a vendor repeat it.
                                                    messageBase.Patient = patient;
                                                    List<SFeeVendor> patientFeeVendors = new List<SFeeVendor>();
                                                    foreach (PatientVendor pv in patientVendor)
                                                    {
                                                        patientFeeVendors.Add(new AuthorizationManager().GetVendorBySID(pv.FeeVendorSID));
                                                    }
                                                    messageBase.FeeVendors = patientFeeVendors;
                                                }
                                                else
                                                {
                                                    // When no authorization row matches the candidates,
                                                    // the detail draws AA and both messageBase.Patient
                                                    // and the vendor list stay as they were.
                                                    patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "AA", "C", "Authorization not found"));
                                                }
                                            }
                                            
                                            // A blank, IN or SC request category draws 33.
                                            if (requestType.Length == 0 || requestType == "IN" || requestType == "SC")
                                            {
                                                patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "33", "C", "HL4.PatientEventDetail - Input Errors.  Special care review should not be blank, IN, or SC"));
                                            }

                                            string certificationTypeCode = patientEventDetail.HealthCareServicesReviewInformation != null && 
                                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode != null  ? 
                                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code : "";
                                            
                                            // A blank certification code, or any of 1 through 5, N
                                            // or R, draws T5; only other codes pass.
                                            if (certificationTypeCode.Length == 0 || certificationTypeCode == "1" || certificationTypeCode == "2"
                                                || certificationTypeCode == "3" || certificationTypeCode == "4" || certificationTypeCode == "5"
                                                || certificationTypeCode == "N" || certificationTypeCode=="R")
                                            {
                                                patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "T5", "C", "HL4.PatientEventDetail - Certification Information Missing"));
                                            }

                                            string serviceType = patientEventDetail.HealthCareServicesReviewInformation != null && 
                                                patientEventDetail.HealthCareServicesReviewInformation.ServiceTypeCode != null ? 
                                                patientEventDetail.HealthCareServicesReviewInformation.ServiceTypeCode.Code : "";
                                            
                                            // Facility codes are cut to four characters before
                                            // matching, so a value such as "11:A:1" compares as
                                            // "11:A".
                                            string facilityCode = patientEventDetail.HealthCareServicesReviewInformation != null &&
                                                patientEventDetail.HealthCareServicesReviewInformation.HealthCareServiceLocationInformation != null ?
                                                patientEventDetail.HealthCareServicesReviewInformation.HealthCareServiceLocationInformation.FacilityCodeValue : "";
                                            if (facilityCode.Length > 4)
                                                facilityCode = facilityCode.Substring(0, 4);

                                            string admissionTypeCode = patientEventDetail.InstitutionalClaimCode != null &&
                                                patientEventDetail.InstitutionalClaimCode.AdmissionTypeCode != null ?
                                                patientEventDetail.InstitutionalClaimCode.AdmissionTypeCode.Code : "";

                                            
                                            // The queue assignments run in a fixed order and each
                                            // match overwrites the last: 4, then 6, then 5, then
                                            // 8, and finally the diagnosis check may set 5.
                                            // Example: service type 86 with facility 11:A first
                                            // gives 4, then 6, so 6 stays.
                                            if (serviceType == "86" || facilityCode == "20:B" || facilityCode == "23:B" || admissionTypeCode == "1" || admissionTypeCode == "2" || admissionTypeCode=="5")
                                                messageBase.QueueId = 4;
                                            if (serviceType == "45" || serviceType == "46" || serviceType == "54" 
                                                || serviceType == "IC" || serviceType == "NI" 
                                                || serviceType == "RT" || serviceType == "BB")
                                                messageBase.QueueId = 6;
                                            
                                            if (facilityCode == "11:A" || facilityCode == "18:A" || facilityCode == "21:A" || facilityCode == "28:A" || facilityCode == "41:A" 
                                                || facilityCode == "65:A" || facilityCode == "66:A" || facilityCode == "89:A")
                                                messageBase.QueueId = 6;
                                            // Any admission type other than blank, 1, 2 or 5 gives
                                            // queue 6.
                                            if (admissionTypeCode.Length > 0 && admissionTypeCode!="1" &&  admissionTypeCode!="2" && admissionTypeCode!="5")
                                                messageBase.QueueId = 6;
                                            
                                            if (serviceType == "67" || serviceType == "A4" || serviceType == "A6" 
                                                || serviceType == "AI" || serviceType == "AJ" || serviceType == "AK" 
                                                || serviceType == "BC" || serviceType == "BD")
                                                messageBase.QueueId = 5;
                                            if (serviceType == "23" || serviceType == "24" || serviceType == "25" 
                                                || serviceType == "26" || serviceType == "27" || serviceType == "28" 
                                                || serviceType == "35" || serviceType == "36" || serviceType == "37" 
                                                || serviceType == "38" || serviceType == "39" || serviceType == "40"
                                                || serviceType == "41")
                                                messageBase.QueueId = 8;

                                            // Each of the twelve diagnosis slots yields its
                                            // code-list qualifier, or "" when the slot is missing.
                                            string code1 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation1 != null  ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation1.CodeListQualifierCode.Code : "";
                                            string code2 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation2 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation2.CodeListQualifierCode.Code : "";
                                            string code3 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation3 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation3.CodeListQualifierCode.Code : "";
                                            string code4 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation4 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation4.CodeListQualifierCode.Code : "";
                                            string code5 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation5 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation5.CodeListQualifierCode.Code : "";
                                            string code6 = patientEventDetail.PatientDiagnosis != null &&
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation6 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation6.CodeListQualifierCode.Code : "";
                                            string code7 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation7 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation7.CodeListQualifierCode.Code : "";
                                            string code8 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation8 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation8.CodeListQualifierCode.Code : "";
                                            string code9 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation9 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation9.CodeListQualifierCode.Code : "";
                                            string code10 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation10 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation10.CodeListQualifierCode.Code : "";
                                            string code11 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation11 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation11.CodeListQualifierCode.Code : "";
                                            string code12 = patientEventDetail.PatientDiagnosis != null && 
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation12 != null ?
                                                patientEventDetail.PatientDiagnosis.HealthCareCodeInformation12.CodeListQualifierCode.Code : "";
                                            // Any present qualifier other than F01 or F89 routes
                                            // to queue 5, overriding every queue set above.
                                            if ((code1.Length > 0 && (code1 != "F01" && code1 != "F89")) ||
                                                (code2.Length > 0 && (code2 != "F01" && code2 != "F89")) ||
                                                (code3.Length > 0 && (code3 != "F01" && code3 != "F89")) ||
                                                (code4.Length > 0 && (code4 != "F01" && code4 != "F89")) ||
                                                (code5.Length > 0 && (code5 != "F01" && code5 != "F89")) ||
                                                (code6.Length > 0 && (code6 != "F01" && code6 != "F89")) ||
                                                (code7.Length > 0 && (code7 != "F01" && code7 != "F89")) ||
                                                (code8.Length > 0 && (code8 != "F01" && code8 != "F89")) ||
                                                (code9.Length > 0 && (code9 != "F01" && code9 != "F89")) ||
                                                (code10.Length > 0 && (code10 != "F01" && code10 != "F89")) ||
                                                (code11.Length > 0 && (code11 != "F01" && code11 != "F89")) ||
                                                (code12.Length > 0 && (code12 != "F01" && code12 != "F89")))
                                                messageBase.QueueId = 5;
                                            
                                            // Transport and provider name entries are counted by
                                            // how many carry rejections, not by how many
                                            // rejections they carry.
                                            int patientEventTransportInformationCount = 0;
                                            if (patientEventDetail.PatientEventTransportInformation != null)
                                            {
                                                foreach (EntityBase eb in patientEventDetail.PatientEventTransportInformation)
                                                {
                                                    if (eb.RequestValidation.Count > 0)
                                                        patientEventTransportInformationCount++;
                                                }
                                            }
                                            
                                            int patientEventProviderNameCount = 0;
                                            if (patientEventDetail.PatientEventProviderName != null)
                                            {
                                                foreach (EntityBase eb in patientEventDetail.PatientEventProviderName)
                                                {
                                                    if(eb.RequestValidation.Count>0)
                                                        patientEventProviderNameCount++;
                                                }
                                            }
                                            int pedCount = patientEventDetail.RequestValidation != null ? patientEventDetail.RequestValidation.Count : 0;
                                            int pedNameCount = patientEventDetail.AdditionalPatientInformationContactName != null ? patientEventDetail.AdditionalPatientInformationContactName.RequestValidation.Count : 0;
                                            int pedOtherCount = patientEventDetail.Other != null  ? patientEventDetail.Other.RequestValidation.Count : 0;
                                            
                                            // On any error the message text of every event detail
                                            // in the Message is cleared before the return,
                                            // including details from earlier EV levels. The
                                            // failing detail itself was already added above.
                                            if (pedCount > 0 || pedNameCount > 0 || patientEventTransportInformationCount > 0 || patientEventProviderNameCount>0 || pedOtherCount > 0)
                                            {
                                                foreach (PatientEventDetail ped in m.PatientEventDetail)
                                                {
                                                    ped.MessageText = null;
                                                }
                                                m.ErrorFound = true;
                                                return m;
                                            }
                                            else
                                            {
                                                // Only the first passing EV level sets UAK: it takes
                                                // the previous review authorization number if
                                                // present, otherwise the administrative reference
                                                // number. UAK must be non-null on entry.
                                                if (messageBase.UAK.Length == 0)
                                                {
                                                    if (patientEventDetail.PreviousReviewAuthorizationNumber != null)
                                                        messageBase.UAK = patientEventDetail.PreviousReviewAuthorizationNumber.ReferenceIdentification;
                                                    else if (patientEventDetail.PreviousReviewAdministrativeReferenceNumber != null)
                                                        messageBase.UAK = patientEventDetail.PreviousReviewAdministrativeReferenceNumber.ReferenceIdentification;
                                                }
                                            }
                                         }
                                        else if (hlType == "SS")//Service Detail
                                        {
                                            // Service level. It checks the request and
                                            // certification codes, sets the routing queue and
                                            // keeps the detail only when it has no rejections.
                                            if (m.ServiceDetail == null)
                                                m.ServiceDetail = new List<ServiceDetail>();
                                            ServiceDetail serviceDetail = ServiceDetailManager.Parse(parentTransaction);
                                            int serviceProviderNameCount = 0;
                                            {
                                                string requestType = serviceDetail.HealthCareServicesReviewInformation != null && serviceDetail.HealthCareServicesReviewInformation.RequestCategoryCode != null  ?
                                                    serviceDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code : "";
                                                // Any request category other than HS, including a
                                                // blank one, draws 33.
                                                if (requestType.Length == 0 || requestType != "HS")
                                                {
                                                    serviceDetail.RequestValidation.Add(AAAManager.GetAAA("N", "33", "C", "217.NA.ServiceDetail - Input Errors - requestCategoryCode must be HS"));
                                                }
                                                string certificationTypeCode = serviceDetail.HealthCareServicesReviewInformation != null && serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode != null  ?
                                                    serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code : "";
                                                // Same certification rule as at the EV level, except
                                                // that code 5 passes here.
                                                if (certificationTypeCode.Length == 0 || certificationTypeCode == "1" || certificationTypeCode == "2"
                                                    || certificationTypeCode == "3" || certificationTypeCode == "4" || certificationTypeCode == "N" || certificationTypeCode == "R")
                                                {
                                                    serviceDetail.RequestValidation.Add(AAAManager.GetAAA("N", "T5", "C", "217.NA.ServiceDetail - Certification Information Missing"));
                                                }
                                                string serviceType = serviceDetail.HealthCareServicesReviewInformation != null && serviceDetail.HealthCareServicesReviewInformation.ServiceTypeCode != null  ?
                                                    serviceDetail.HealthCareServicesReviewInformation.ServiceTypeCode.Code : "";
                                                string facilityCode = serviceDetail.HealthCareServicesReviewInformation != null && serviceDetail.HealthCareServicesReviewInformation.HealthCareServiceLocationInformation != null ? 
                                                    serviceDetail.HealthCareServicesReviewInformation.HealthCareServiceLocationInformation.FacilityCodeValue : "";
                                                if(facilityCode.Length > 4)
                                                    facilityCode = facilityCode.Substring(0, 4);
                                                // Procedure codes come from the Description field of
                                                // each composite identifier. The revenue code comes
                                                // from the institutional ProductServiceId.
                                                string professionalServiceCode = serviceDetail.ProfessionalService != null && serviceDetail.ProfessionalService.CompositeMedicalProcedureIdentifier != null ? 
                                                    serviceDetail.ProfessionalService.CompositeMedicalProcedureIdentifier.Description : "";
                                                string institutionalServiceCode = serviceDetail.InstitutionalService != null && serviceDetail.InstitutionalService.CompositeMedicalProcedureIdentifier != null ?
                                                    serviceDetail.InstitutionalService.CompositeMedicalProcedureIdentifier.Description : "";
                                                string dentalServiceCode = serviceDetail.DentalService != null && serviceDetail.DentalService.CompositeMedicalProcedureIdentifier != null ? 
                                                    serviceDetail.DentalService.CompositeMedicalProcedureIdentifier.Description : "";
                                                string revenueCode = serviceDetail.InstitutionalService != null && serviceDetail.InstitutionalService.ProductServiceId != null ? 
                                                    serviceDetail.InstitutionalService.ProductServiceId : "";
                                                // Queue order matches the EV level: 4 first, then 6
                                                // for service type, facility or revenue code, then
                                                // 5, then 8, each later match overwriting the last.
                                                if (serviceType == "86" || facilityCode == "20:B" || facilityCode == "23:B" || professionalServiceCode == "9928" || institutionalServiceCode == "9928" || dentalServiceCode == "9928" || revenueCode == "0450")
                                                    messageBase.QueueId = 4;
                                                if (serviceType == "45" || serviceType == "46" || serviceType == "54" || serviceType== "IC" || serviceType== "NI" 
                                                    || serviceType== "RT" || serviceType== "BB")
                                                    messageBase.QueueId = 6;
                                                
                                                if (facilityCode == "11:A" || facilityCode == "18:A" || facilityCode == "21:A" || facilityCode == "28:A" || facilityCode == "41:A" 
                                                    || facilityCode == "65:A" || facilityCode == "66:A" || facilityCode == "89:A")
                                                    messageBase.QueueId = 6;
                                                // Utils.GetIntValue turns the revenue code into an
                                                // int, and values 20 through 219 route to queue 6.
                                                // For example, if "0120" yields 120 the queue
                                                // becomes 6, while "0450" yields 450 and keeps the
                                                // queue 4 set above.
                                                int revCd = 0;
                                                if (revenueCode.Length > 0)
                                                {
                                                    revCd = Utils.GetIntValue(revenueCode);
                                                    if (revCd >= 20 && revCd < 220)
                                                        messageBase.QueueId = 6;
                                                }


                                                if (serviceType == "67" || serviceType == "A4" || serviceType == "A6" || serviceType == "AI" || serviceType == "AJ" || serviceType == "AK" 
                                                    || serviceType == "BC" || serviceType == "BD")
                                                    messageBase.QueueId = 5;
                                                if (serviceType == "23" || serviceType == "24" || serviceType == "25" || serviceType == "26" || serviceType == "27" 
                                                    || serviceType == "28" || serviceType == "35" || serviceType == "36" || serviceType == "37" || serviceType == "38" 
                                                    || serviceType == "39" || serviceType == "40" || serviceType == "41")
                                                    messageBase.QueueId = 8;

                                                if (serviceDetail.ServiceProviderName != null)
                                                {
                                                    foreach (EntityBase eb in serviceDetail.ServiceProviderName)
                                                    {
                                                        if (eb.RequestValidation.Count > 0)
                                                            serviceProviderNameCount++;
                                                    }
                                                }

                                                int sdCount = serviceDetail.RequestValidation != null ? serviceDetail.RequestValidation.Count : 0;
                                                int sdNameCount = serviceDetail.AdditionalServiceInformationContactName != null ? serviceDetail.AdditionalServiceInformationContactName.RequestValidation.Count : 0;
                                                int sdOtherCount = serviceDetail.Other != null  ? serviceDetail.Other.RequestValidation.Count : 0;
                                                
                                                // A failing service detail is not appended to the
                                                // Message, which differs from the subscriber level.
                                                if (sdCount > 0 || sdNameCount > 0 || serviceProviderNameCount>0 || sdOtherCount > 0)
                                                { 
                                                    m.ErrorFound = true;
                                                    return m;
                                                }
                                                else
                                                    m.ServiceDetail.Add(serviceDetail);
                                            }
                                        }
                                        // Ends the HL case; segments whose id matches no case
                                        // leave the switch without effect.
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when every chunk passed, so ErrorFound keeps the value a new Message
            // starts with.
            return m;
        }
    }
}
