/*
 * Holds a list of transaction-set messages and runs checks, lookups and rewrites across all of
 * them. ValidateMessage walks each message's segment groups for required presence and fixed code
 * values. The Get methods pull the prior authorization key, patient, requester and date details
 * out through ref parameters. The Update methods reshape each message: they rename the UMO, trim
 * requester entities, rebuild the patient event and drop service groups. UpdateSegmentIds
 * renumbers HL levels and UpdateSegmentCount recounts the text, so both reflect only the content
 * present when they run.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215
{
    [Serializable]
    public class MessageGroup
    {
        /// <summary>
        /// Add creates this on first use. Most methods treat null as "no messages", but
        /// ValidateMessage treats it as a failure.
        /// </summary>
        private List<Message> _messageList;

        public List<Message> MessageList
        {
            get { return _messageList; }
            set { _messageList = value; }
        }

        /// <summary>
        /// Creates the list on first use, so callers need not set MessageList first. A null message
        /// is stored as is, and later loops that read its properties would throw on it.
        /// </summary>
        public void Add(Message message)
        {
            if (_messageList == null)
                _messageList = new List<Message>();
            _messageList.Add(message);
        }

        /// <summary>
        /// Returns true only if every message passes every check. A failed check clears the flag,
        /// but the loop keeps going, so all messages are visited and only one overall result comes
        /// back. A null list fails, while an empty list passes because nothing gets checked.
        /// </summary>
        public bool ValidateMessage()
        {
            bool rtn = true;
            if (_messageList == null)
                return false;

            foreach (Message message in _messageList)
            {
                // ST Segment
                if (message.TransactionSetHeader == null)
                    rtn = false;

                // SE Segment
                if (message.TransactionSetTrailer == null)
                    rtn = false;
                // Control numbers are compared only when both header and trailer exist; a missing
                // one has already failed above.
                if (message.TransactionSetHeader != null && message.TransactionSetTrailer != null)
                {
                    if (message.TransactionSetHeader.TransactionSetControlNumber != message.TransactionSetTrailer.TransactionSetControlNumber)
                        rtn = false;
                }

                //REQ
                if (message.BeginningOfHierarchicalTransaction == null)
                    rtn = false;
                else
                {
                    // A missing purpose code object counts as a failure, just like a code that
                    // differs from the fixed value.
                    if (message.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode == null)
                        rtn = false;
                    else if (message.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode.Code != "13")
                        rtn = false;
                }

                //UMO
                if (message.UmoDetail == null)
                    rtn = false;
                else
                {
                    // The UMO name chain must exist, its entity code must be one of three fixed
                    // values, and its identification code must match one fixed value. The else-if
                    // chain stops at the first test that fails.
                    if (message.UmoDetail.UMOName == null || message.UmoDetail.UMOName.IndividualOrOrganizationName == null)
                        rtn = false;
                    else if (message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode == null ||
                        (message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code != "1P" &&
                        message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code != "2B" &&
                        message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code != "36"))
                        rtn = false;
                    else if (message.UmoDetail.UMOName.IndividualOrOrganizationName.IdentificationCode != "12115")
                        rtn = false;
                }

                //HL*1*0*20*1, NM1*X3
                if (message.RequesterDetail == null)
                    rtn = false;
                else
                {
                    // Only checks that the name list exists, so an empty list passes.
                    if (message.RequesterDetail.RequesterName == null)
                        rtn = false;
                }

                //HL*2*1*22*1, NM1*IL
                if (message.SubscriberDetail == null)
                    rtn = false;
                else
                {
                    // Passes when at least one subscriber has a name; a list that exists but is
                    // empty fails.
                    bool isExist = false;
                    foreach (SubscriberDetail subscriberDetail in message.SubscriberDetail)
                    {
                        if (subscriberDetail.SubscriberName != null)
                            isExist = true;
                    }
                    if (!isExist)
                        rtn = false;
                }

                //HL*2*1*23*0, NM1*QC
                if (message.DependentDetail != null)
                {
                    // Dependents are optional, but an existing list needs at least one named
                    // dependent, so an empty list fails.
                    bool isExist = false;
                    foreach (DependentDetail dependentDetail in message.DependentDetail)
                    {
                        if (dependentDetail.DependentName != null)
                            isExist = true;
                    }
                    if (!isExist)
                        rtn = false;
                }

                // HL*2*1*EV*1 or HL*3*2*EV*1
                if (message.PatientEventDetail == null)
                    rtn = false;
                else
                {
                    // At least one event must carry review information. Events without it are
                    // skipped. Every event that has it must carry an accepted request category and
                    // certification type.
                    bool isExist = false;
                    foreach (PatientEventDetail patientEventDetail in message.PatientEventDetail)
                    {
                        if (patientEventDetail.HealthCareServicesReviewInformation != null)
                        {
                            isExist = true;

                            //UM01
                            if (patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode == null ||
                                (patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code != "IN" &&
                                patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code != "SC"))
                                rtn = false;

                            //UM02
                            if (patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode == null ||
                                (patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "1" &&
                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "2" &&
                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "3" &&
                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "4" &&
                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "5" &&
                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "N" &&
                                patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "R"))
                                rtn = false;
                        }
                    }
                    if (!isExist)
                        rtn = false;
                }

                // HL*3*2*HS*0
                if (message.ServiceDetail != null)
                {
                    // Services are optional, but every service present must carry review
                    // information with request category HS. Its accepted certification types are
                    // the same as for events, minus the code 5.
                    foreach (ServiceDetail serviceDetail in message.ServiceDetail)
                    {
                        if (serviceDetail.HealthCareServicesReviewInformation == null)
                            rtn = false;
                        else
                        {
                            //UM01
                            if (serviceDetail.HealthCareServicesReviewInformation.RequestCategoryCode == null ||
                                serviceDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code != "HS")
                                rtn = false;

                            //UM02
                            if (serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode == null ||
                                (serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "1" &&
                                serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "2" &&
                                serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "3" &&
                                serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "4" &&
                                serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "N" &&
                                serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code != "R"))
                                rtn = false;
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the reference identification of the first patient event, across messages in
        /// order, that has a previous authorization or administrative reference. Within one event
        /// the authorization reference wins. Example: event 1 has neither and event 2 has both, so
        /// event 2's authorization value is returned. The result is null if that REF holds null,
        /// and empty when no event has either reference.
        /// </summary>
        public string GetUAK()
        {
            string key = string.Empty;

            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    if (message.PatientEventDetail != null)
                    {
                        foreach (PatientEventDetail patientEventDetail in message.PatientEventDetail)
                        {
                            if (String.IsNullOrEmpty(key))
                            {
                                if (patientEventDetail.PreviousReviewAuthorizationNumber != null)
                                {
                                    key = patientEventDetail.PreviousReviewAuthorizationNumber.ReferenceIdentification;
                                    return key;
                                }
                                if (patientEventDetail.PreviousReviewAdministrativeReferenceNumber != null)
                                {
                                    key = patientEventDetail.PreviousReviewAdministrativeReferenceNumber.ReferenceIdentification;
                                    return key;
                                }
                            }
                        }
                    }
                }
            }
            return key;
        }

        /// <summary>
        /// Fills the ref arguments from the first named entity found. Within a message, dependents
        /// are checked before subscribers, and the next message is tried only if neither has a
        /// name. The arguments stay untouched when nothing is found. Example: message 1 has both a
        /// named subscriber and a named dependent, so the dependent's data is used.
        /// </summary>
        public void GetPatientInfo(ref string lastName, ref string firstName, ref string ssn, ref DateTime? dateOfBirth)
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    if (message.DependentDetail != null)
                    {
                        foreach(DependentDetail dependentDetail in message.DependentDetail)
                        {
                            if (dependentDetail.DependentName != null)
                            {
                                dependentDetail.DependentName.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
                                return;
                            }
                        }
                    }
                    if (message.SubscriberDetail != null)
                    {
                        foreach(SubscriberDetail subscriberDetail in message.SubscriberDetail)
                        {
                            if (subscriberDetail.SubscriberName != null)
                            {
                                subscriberDetail.SubscriberName.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike GetPatientInfo, this never stops early. Every named requester entity of every
        /// message receives the same ref variables. With several entities, the final values depend
        /// on how the entity's GetVendorInfo treats values that are already set.
        /// </summary>
        public void GetVendorInfo(ref string vendorTin, ref string vendorName)
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    if (message.RequesterDetail != null)
                    {
                        if (message.RequesterDetail.RequesterName != null)
                        {
                            foreach (EntityBase entityBase in message.RequesterDetail.RequesterName)
                            {
                                if (entityBase.IndividualOrOrganizationName != null)
                                    entityBase.IndividualOrOrganizationName.GetVendorInfo(ref vendorTin, ref  vendorName);           
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visits every patient event of every message without stopping. Each event with an event
        /// date or issue date gets another chance to write the same ref variables. Events that lack
        /// a date leave the earlier values in place.
        /// </summary>
        public void GetLookupDates(ref DateTime? issueDate, ref DateTime? fromDate, ref DateTime? toDate)
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    if (message.PatientEventDetail != null)
                    {
                        foreach (PatientEventDetail patientEventDetail in message.PatientEventDetail)
                        {
                            if (patientEventDetail.EventDate != null)
                                patientEventDetail.EventDate.GetDates(ref fromDate, ref toDate);
                            if (patientEventDetail.CertificationIssueDate != null)
                                patientEventDetail.CertificationIssueDate.GetDate(ref issueDate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-generate UmoDetail data to a standard data
        /// </summary>
        public void UpdateUmoDetail(Int16 STATION_CODE, string STATION_NAME)
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    if (message.UmoDetail != null && message.UmoDetail.UMOName != null && message.UmoDetail.UMOName.IndividualOrOrganizationName != null)
                    {
                        // Overwrites the name with the code and name joined by a hyphen; for
                        // example, 7 and "North" give "7-North". Messages whose UMO name chain is
                        // incomplete are left unchanged.
                        message.UmoDetail.UMOName.IndividualOrOrganizationName.NameLastOrOrganizationName = STATION_CODE.ToString() + "-" + STATION_NAME;
                    }
                }
            }
        }

        /// <summary>
        /// Re-generate RequsterDetail data to a standard data
        /// </summary>
        public void UpdateRequesterDetail()
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    if (message.RequesterDetail != null)
                    {
                        if (message.RequesterDetail.RequesterName != null)
                        {
                            // Clears only these two members on every requester entity; the name
                            // data stays for GetVendorInfo and validation.
                            foreach (EntityBase entityBase in message.RequesterDetail.RequesterName)
                            {
                                entityBase.AdministrativeCommunicationsContact = null;
                                entityBase.ProviderInformation = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-generate SubscriberDetail data to a standard data
        /// </summary>
        public void UpdateSubscriberDetail()
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                }
            }
        }

        /// <summary>
        /// Re-generate DependentDetail data to a standard data
        /// </summary>
        public void UpdateDependentDetail()
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                }
            }
        }

        /// <summary>
        /// Re-generate PatientEventDetail data to a standard data
        /// </summary>
        public void UpdatePatientEventDetail(string UAK, DateTime dateFrom, DateTime dateTo, string services)
        {
            // Replaces each message's patient events with one new event built from parts of the
            // old ones plus the arguments. Anything else on the old events, such as diagnosis,
            // providers, other dates or the administrative reference, is dropped.
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    // Parent and id come from the current dependent or subscriber HL numbers. For
                    // example, subscriber HL 2 with no dependents gives parent 2 and id 3. If
                    // neither kind parses, they fall to 0 and 1.
                    int parentId = GetPatientEventParentId(message);
                    int id = parentId + 1;
                    // Trace numbers and review data are copied from the old events here, before
                    // the list is replaced below; after the replacement they would be gone.
                    List<TRN> trnList = GetPatientEventTrnList(message);
                    List<UM> umList = GetPatientEventUmList(message);

                    PatientEventDetail patientEventDetail = new PatientEventDetail();
                    patientEventDetail.PatientEventLevel = new HL(id.ToString(), parentId.ToString(), new IDENTIFIER("EV"), new IDENTIFIER("0"));
                    if (trnList != null && trnList.Count > 0)
                        patientEventDetail.PatientEventTraceNumber = trnList;
                    // When several old events had review data, only the first one is kept.
                    if (umList != null && umList.Count > 0)
                        patientEventDetail.HealthCareServicesReviewInformation = umList[0];

                    // The authorization reference and the event date range always come from the
                    // arguments. The message text is added only when services is non-empty.
                    patientEventDetail.PreviousReviewAuthorizationNumber = new REF("BB", UAK);
                    patientEventDetail.EventDate = new DTP("AAH", dateFrom, dateTo);

                    if (!String.IsNullOrEmpty(services))
                        patientEventDetail.MessageText = new MSG(services);

                    // Uses a fresh list, so the result is the same single event whether the
                    // message had no events or several.
                    message.PatientEventDetail = new List<PatientEventDetail>();
                    message.PatientEventDetail.Add(patientEventDetail);
                }
            }
        }

        /// <summary>
        /// Re-generate ServiceDetail data to a standard data
        /// </summary>
        public void UpdateServiceDetail()
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    // A null list is treated by both ValidateMessage and ToString as having no
                    // services.
                    message.ServiceDetail = null;
                }
            }
        }

        /// <summary>
        /// Renumbers HL ids in each message from 1, in output order: UMO, requester, subscribers,
        /// dependents, events, services. UMO and requester use up a number only when their HL
        /// exists. Every list entry uses one even without an HL, which leaves a gap. Example: UMO,
        /// requester, one subscriber, no dependents and one event become 1, 2, 3 and 4. Only id
        /// numbers change; parent ids written earlier, such as by UpdatePatientEventDetail, keep
        /// their old values.
        /// </summary>
        public void UpdateSegmentIds()
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    int id = 0;
                    if (message.UmoDetail != null && message.UmoDetail.UMOLevel != null)
                        message.UmoDetail.UMOLevel.HierarchicalIdNumber = (++id).ToString();

                    if (message.RequesterDetail != null && message.RequesterDetail.RequesterLevel != null)
                        message.RequesterDetail.RequesterLevel.HierarchicalIdNumber = (++id).ToString();

                    if (message.SubscriberDetail != null)
                    {
                        foreach (SubscriberDetail subscriberDetail in message.SubscriberDetail)
                        {
                            id++;
                            if (subscriberDetail.SubscriberLevel != null)
                                subscriberDetail.SubscriberLevel.HierarchicalIdNumber = id.ToString();
                        }
                    }

                    if (message.DependentDetail != null)
                    {
                        foreach (DependentDetail dependentDetail in message.DependentDetail)
                        {
                            id++;
                            if (dependentDetail.DependentLevel != null)
                                dependentDetail.DependentLevel.HierarchicalIdNumber = id.ToString();
                        }
                    }

                    if (message.PatientEventDetail != null)
                    {
                        foreach (PatientEventDetail patientEventDetail in message.PatientEventDetail)
                        {
                            id++;
                            if (patientEventDetail.PatientEventLevel != null)
                                patientEventDetail.PatientEventLevel.HierarchicalIdNumber = id.ToString();
                        }
                    }

                    if (message.ServiceDetail != null)
                    {
                        foreach (ServiceDetail serviceDetail in message.ServiceDetail)
                        {
                            id++;
                            if (serviceDetail.ServiceLevel != null)
                                serviceDetail.ServiceLevel.HierarchicalIdNumber = id.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts segments in each message's current text, so the count goes stale if content
        /// changes after this call. The trailer receives that count and the header's control
        /// number.
        /// </summary>
        public void UpdateSegmentCount()
        {
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    // The count is taken before a missing trailer is created, so a newly created
                    // SE is absent from the counted text, while an existing SE is part of it.
                    int TotalCount = Utils.CountSegments(message.ToString());
                    if (message.TransactionSetTrailer == null)
                        message.TransactionSetTrailer = new SE();
                    if (message.TransactionSetHeader != null)
                        message.TransactionSetTrailer.TransactionSetControlNumber = message.TransactionSetHeader.TransactionSetControlNumber;
                    message.TransactionSetTrailer.NumberOfIncludedSegments = TotalCount;
                }
            }
        }

        /// <summary>
        /// Concatenates every message's text in list order; a null list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string rtn = string.Empty;
            if (_messageList != null)
            {
                foreach (Message message in _messageList)
                {
                    rtn += message.ToString();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Returns the highest numeric HL id among dependents. If none is above 0, it returns the
        /// highest among subscribers instead. Ids that fail to parse are skipped, and 0 comes back
        /// when nothing parses. Example: dependents with ids 3 and 5 give 5, whatever the
        /// subscriber ids are.
        /// </summary>
        private int GetPatientEventParentId(Message m)
        {
            int id = 0;
            int maxId = 0;
            if (m.DependentDetail != null)
            {
                foreach (DependentDetail dependentDetail in m.DependentDetail)
                {
                    if (dependentDetail.DependentLevel != null)
                    {
                        if (Int32.TryParse(dependentDetail.DependentLevel.HierarchicalIdNumber, out id))
                        {
                            if (id > maxId)
                                maxId = id;
                        }
                    }
                }
            }
            if (maxId > 0)
                return maxId;
            else
            {
                if (m.SubscriberDetail != null)
                {
                    foreach (SubscriberDetail subscriberDetail in m.SubscriberDetail)
                    {
                        if (subscriberDetail.SubscriberLevel != null)
                        {
                            if (Int32.TryParse(subscriberDetail.SubscriberLevel.HierarchicalIdNumber, out id))
                            {
                                if (id > maxId)
                                    maxId = id;
                            }
                        }
                    }
                }
                return maxId;
            }
        }

        /// <summary>
        /// Returns null when the message has no event list, and an empty list when its events hold
        /// no trace numbers. Otherwise it gathers every event's trace numbers in order, each
        /// through TRN.Clone.
        /// </summary>
        private List<TRN> GetPatientEventTrnList(Message m)
        {
            List<TRN> rtn = null;

            if (m.PatientEventDetail != null)
            {
                rtn = new List<TRN>();
                foreach (PatientEventDetail p in m.PatientEventDetail)
                {
                    if (p.PatientEventTraceNumber != null)
                    {
                        foreach (TRN trn in p.PatientEventTraceNumber)
                        {
                            TRN newTrn = trn.Clone();
                            rtn.Add(newTrn);
                        }
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// Same null and empty rules as the trace list. It gathers each event's review data through
        /// UM.Clone, in event order.
        /// </summary>
        private List<UM> GetPatientEventUmList(Message m)
        {
            List<UM> rtn = null;
            if (m.PatientEventDetail != null)
            {
                rtn = new List<UM>();
                foreach (PatientEventDetail p in m.PatientEventDetail)
                {
                    if (p.HealthCareServicesReviewInformation != null)
                    {
                        UM um = p.HealthCareServicesReviewInformation.Clone();
                        rtn.Add(um);
                    }
                }
            }
            return rtn;
        }
    }
}
