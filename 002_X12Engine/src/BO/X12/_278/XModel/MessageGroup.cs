/*
 * Holds a list of parsed X12 messages and rewrites them in place before they are turned back into
 * segment text. Callers add messages, may check their envelopes with ValidateMessage, and read
 * patient, vendor and date values back out. The Update and AddError methods then replace or clear
 * subscriber, patient-event, requester, UMO and service parts of every message. UpdateSegmentIds
 * renumbers the hierarchical levels. UpdateSegmentCount should run after all edits, because it
 * counts the segments of the message as it stands at that moment. PatientEventDetail is one
 * patient-event loop, and its ToString writes its segments in a fixed order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278;

#endregion

namespace X12Engine.BO.X12._278.XModel
{
    /// <summary>
    /// One set of messages that is read and edited together; every member works over all entries of
    /// _messageList, not just one message.
    /// </summary>
    [Serializable]
    public class MessageGroup
    {
        #region Class Members
        /// <summary>
        /// Stays null until Add or the MessageList setter supplies a list; most methods below do
        /// nothing when it is null.
        /// </summary>
        private List<Message> _messageList;
        #endregion

        #region Constructor
        #endregion

        #region Properties
        public List<Message> MessageList
        {
            get { return _messageList; }
            set { _messageList = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the list on first use, so a group built with the default constructor can be
        /// filled with Add alone.
        /// </summary>
        public void Add(Message message)
        {
            if (_messageList == null)
                _messageList = new List<Message>();
            _messageList.Add(message);
        }
        /// <summary>
        /// Checks every message and does not stop at the first problem, so each fault is logged
        /// before false is returned. A null list makes the foreach throw, which the catch turns
        /// into a logged false.
        /// </summary>
        public bool ValidateMessage()
        {
            try
            {
                // Starts true and is only ever set to false, so one bad message makes the whole
                // group invalid.
                bool valid = true;
                foreach (Message m in _messageList)
                {
                    if (m.TransactionSetHeader == null)
                    {
                        Utils.LogEvent("X217.MessageGroup.ValidateMessage - m.TransactionSetHeader == null");
                        valid = false;
                    }
                    if (m.TransactionSetTrailer == null)
                    {
                        Utils.LogEvent("X217.MessageGroup.ValidateMessage - m.TransactionSetTrailer == null");
                        valid = false;
                    }
                    // The control-number comparison only runs when both envelope segments exist; a
                    // message missing either one has already been marked invalid above.
                    if (m.TransactionSetHeader != null && m.TransactionSetTrailer != null)
                    {
                        if (m.TransactionSetHeader.TransactionSetControlNumber != m.TransactionSetTrailer.TransactionSetControlNumber)
                        {
                            Utils.LogEvent("X217.MessageGroup.ValidateMessage - m.TransactionSetHeader.TransactionSetControlNumber != m.TransactionSetTrailer.TransactionSetControlNumber");
                            Utils.LogEvent(m.TransactionSetHeader.TransactionSetControlNumber + " != " + m.TransactionSetTrailer.TransactionSetControlNumber);
                            valid = false;
                        }
                    }
                }
                return valid;
            }
            catch (Exception ex)
            {
                Utils.LogEvent("Invalid X12 Message - " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills the ref arguments from the first name found and returns at once, so later messages
        /// are never examined. If no name is found anywhere, the arguments keep the values the
        /// caller passed in.
        /// </summary>
        public void GetPatientInfo(ref string lastName, ref string firstName, ref string ssn, ref DateTime? dateOfBirth)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    // Within each message, a dependent name takes priority over the subscriber
                    // name. The subscriber is only consulted when no dependent of that message has
                    // a name.
                    if (m.DependentDetail != null)
                    {
                        foreach (DependentDetail d in m.DependentDetail)
                        {
                            if (d.DependentName != null)
                            {
                                d.DependentName.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
                                return;
                            }
                        }
                    }

                    // Reached only when this message had no named dependent; the first named
                    // subscriber ends the whole search.
                    if (m.SubscriberDetail != null)
                    {
                        foreach (SubscriberDetail s in m.SubscriberDetail)
                        {
                            if (s.SubscriberName != null)
                            {
                                s.SubscriberName.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike GetPatientInfo there is no early return, so every message with a requester name
        /// is passed the same ref variables in turn.
        /// </summary>
        public void GetVendorInfo(ref string vendorTin, ref string vendorName)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    if (m.RequesterDetail != null)
                    {
                        if (m.RequesterDetail.RequesterName != null)
                        {
                            // Each level of the requester chain is checked for null, so a message
                            // without a requester name leaves the arguments unchanged.
                            if (m.RequesterDetail.RequesterName.IndividualOrOrganizationName != null)
                                m.RequesterDetail.RequesterName.IndividualOrOrganizationName.GetVendorInfo(ref vendorTin, ref vendorName);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Visits every patient event of every message, with no early return, and passes the same
        /// ref variables to each date segment found.
        /// </summary>
        public void GetLookupDates(ref DateTime? issueDate, ref DateTime? fromDate, ref DateTime? toDate)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    if (m.PatientEventDetail != null)
                    {
                        foreach (PatientEventDetail p in m.PatientEventDetail)
                        {
                            // The event date supplies the from/to range, while the certification
                            // issue date supplies issueDate; an event can supply either, both or
                            // neither.
                            if (p.EventDate != null)
                                p.EventDate.GetDates(ref fromDate, ref toDate);

                            if (p.CertificationIssueDate != null)
                                p.CertificationIssueDate.GetDate(ref issueDate);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Overwrites the UMO organization name in every message that has a UMO section.
        /// </summary>
        public void UpdateUmoDetail(Institution institution)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    if (m.UmoDetail != null)
                    {
                        // The name becomes the station number, a dash and the institution name;
                        // for example, Sta3n 500 and name "Main" give "500-Main". UMOName and its
                        // name segment must already exist.
                        m.UmoDetail.UMOName.IndividualOrOrganizationName.NameLastOrOrganizationName =
                            institution.Sta3n.ToString() + "-" +
                            institution.InstitutionName;
                    }
                }
            }

        }
        /// <summary>
        /// Removes the requester's contact and provider information from every message, keeping the
        /// requester name segment itself.
        /// </summary>
        public void UpdateRequesterDetail()
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    if (m.RequesterDetail != null)
                    {
                        if (m.RequesterDetail.RequesterName != null)
                        {
                            // Setting these to null removes those parts of the requester entity
                            // from whatever is serialized later.
                            m.RequesterDetail.RequesterName.AdministrativeCommunicationsContact = null;
                            m.RequesterDetail.RequesterName.ProviderInformation = null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces each message's subscriber list with one newly built subscriber taken from
        /// sPatient. Trace numbers and the demographic segment are only carried over when the
        /// message's first existing subscriber had them.
        /// </summary>
        public void UpdateSubscriberDetail(SPatient sPatient)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    // A new object is built for each message, so no two messages share the same
                    // subscriber instance.
                    SubscriberDetail subscriberDetail = new SubscriberDetail();

                    // The arguments follow the order used in UpdatePatientEventDetail: id, parent
                    // id, level code and child code. The id is later rewritten by
                    // UpdateSegmentIds.
                    subscriberDetail.SubscriberLevel = new HL("3", "2", new IDENTIFIER("22"), new IDENTIFIER("1"));
                    subscriberDetail.SubscriberName = new EntityBase();
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName = new NM1();
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName.EntityIdentifierCode = new IDENTIFIER("IL");
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName.EntityTypeQualifier = new IDENTIFIER("1");
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName.IdentificationCodeQualifier = new IDENTIFIER("MI");
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName.IdentificationCode = sPatient.PatientSSN;
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName.NameLastOrOrganizationName = sPatient.PatientLastName;
                    subscriberDetail.SubscriberName.IndividualOrOrganizationName.NameFirst = sPatient.PatientFirstName;
                    // Looks at the first existing subscriber before the list is replaced at the
                    // end of the loop. The TRN objects are added to the new list as they are, not
                    // rebuilt.
                    if (m.SubscriberDetail[0].SubscriberTraceNumber != null)
                    {
                        subscriberDetail.SubscriberTraceNumber = new List<TRN>();
                        foreach (TRN trn in m.SubscriberDetail[0].SubscriberTraceNumber)
                        {
                            subscriberDetail.SubscriberTraceNumber.Add(trn);
                        }
                    }
                    // The new demographic segment is only created when the old first subscriber
                    // had one, so a request that had no DMG gets none back.
                    if (m.SubscriberDetail.Count > 0)
                    {
                        if (m.SubscriberDetail[0].SubscriberName.DemographicInformation != null)
                        {
                            DateTime dob = Convert.ToDateTime(sPatient.DateOfBirth);

                            DMG dmg = new DMG();
                            // Builds a yyyyMMdd string with zero padding; for example, 7 March
                            // 1950 gives "19500307", which matches the D8 qualifier set on the
                            // next line.
                            dmg.DateTimePeriod = dob.Year.ToString("0000") + dob.Month.ToString("00") + dob.Day.ToString("00");
                            dmg.DateTimePeriodFormatQualifier = new IDENTIFIER("D8");
                            dmg.GenderCode = new IDENTIFIER(sPatient.Gender);

                            subscriberDetail.SubscriberName.DemographicInformation = dmg;
                        }
                    }

                    // Drops every earlier subscriber, so after this call each message has exactly
                    // one subscriber.
                    m.SubscriberDetail = new List<SubscriberDetail>();
                    m.SubscriberDetail.Add(subscriberDetail);
                }
            }
        }
        public void UpdateDependentDetail()
        {

        }
        /// <summary>
        /// Replaces each message's patient events with a list built from patientEventDetails. An
        /// input event with fee authorizations becomes one new event per authorization, and an
        /// input event without any is reused as it is, with a rejection added. Example: with parent
        /// id 2, event 0 having two authorizations and event 1 having none, the HL ids become 3 and
        /// 4 (child code 1) and then 5 (child code 0).
        /// </summary>
        public void UpdatePatientEventDetail(List<PatientEventDetail> patientEventDetails)
        {
            try
            {
                if (_messageList != null)
                {
                    foreach (Message m in _messageList)
                    {
                        // The parent is the highest dependent HL id, or the highest subscriber HL
                        // id when there are no dependents, so new events hang under the deepest
                        // existing level.
                        int parentId = GetPatientEventParentId(m);
                        // Event ids count upward from the parent id and are shared across all
                        // input events of this message.
                        int currentId = parentId + 1;
                        List<PatientEventDetail> newPatientEventDetails = new List<PatientEventDetail>();
                        string hierarchialChildCode = "1";
                        for (int i = 0; i <= patientEventDetails.Count - 1; i++)
                        {
                            // Each authorization gets its own event, so one input event with three
                            // authorizations gives three output events.
                            if (patientEventDetails[i].FeeAuthorizations.Count > 0)
                            {
                                AAAManager.LogMessages.AppendLine("patientEventDetails " + i + " has " + patientEventDetails[i].FeeAuthorizations.Count + " authorizations");
                                for (int j = 0; j <= patientEventDetails[i].FeeAuthorizations.Count - 1; j++)
                                {
                                    PatientEventDetail patientEventDetail = new PatientEventDetail();
                                    hierarchialChildCode = "1";
                                    // Only the very last authorization of the last input event
                                    // gets child code 0; every other event gets 1.
                                    if (i == patientEventDetails.Count - 1 && j == patientEventDetails[i].FeeAuthorizations.Count - 1)
                                    {
                                        hierarchialChildCode = "0";
                                    }
                                    // The HL is built fresh and currentId moves on right after, so
                                    // ids stay consecutive across authorizations and input events
                                    // alike.
                                    patientEventDetail.PatientEventLevel = new HL(currentId.ToString(), parentId.ToString(), new IDENTIFIER("EV"), new IDENTIFIER(hierarchialChildCode));
                                    currentId++;
                                    // The new event's trace list starts empty because of its field
                                    // initializer, so Add can be called here without a null check.
                                    if (patientEventDetails[i].PatientEventTraceNumber != null)
                                    {
                                        foreach (TRN trn in patientEventDetails[i].PatientEventTraceNumber)
                                        {
                                            patientEventDetail.PatientEventTraceNumber.Add(trn);
                                        }
                                    }
                                    if (patientEventDetails[i].HealthCareServicesReviewInformation != null)
                                    {
                                        patientEventDetail.HealthCareServicesReviewInformation = patientEventDetails[i].HealthCareServicesReviewInformation;
                                    }
                                    HCR hcr = new HCR();
                                    hcr.ActionCode = new IDENTIFIER("A1");
                                    // The review reference is station, patient IEN and
                                    // authorization IEN joined by dashes; for example, 500, 123
                                    // and 456 give "500-123-456".
                                    hcr.ReferenceIdentification = patientEventDetails[i].FeeAuthorizations[j].Sta3n + "-" + patientEventDetails[i].FeeAuthorizations[j].PatientIEN + "-" + patientEventDetails[i].FeeAuthorizations[j].FeeAuthorizationIEN;
                                    patientEventDetail.HealthCareServicesReview = hcr;

                                    if (patientEventDetails[i].PatientEventProviderName != null)
                                    {
                                        patientEventDetail.PatientEventProviderName = patientEventDetails[i].PatientEventProviderName;
                                    }
                                    if (patientEventDetails[i].PatientEventTransportInformation != null)
                                    {
                                        patientEventDetail.PatientEventTransportInformation = patientEventDetails[i].PatientEventTransportInformation;
                                    }
                                    // Falls back to an empty string when the review information or
                                    // its category code is missing, so the "AR" test below is
                                    // simply false.
                                    string requestCategoryCode = patientEventDetails[i].HealthCareServicesReviewInformation != null &&
                                                                 patientEventDetails[i].HealthCareServicesReviewInformation.RequestCategoryCode != null
                                                                     ? patientEventDetails[i].HealthCareServicesReviewInformation.RequestCategoryCode.Code
                                                                     : "";
                                    // When the message is flagged with an error, no admission or
                                    // event date is written for any of its events.
                                    if (m.ErrorFound)
                                    {
                                        patientEventDetail.AdmissionDate = null;
                                        patientEventDetail.EventDate = null;
                                    }
                                    else
                                    {
                                        // For category AR with an admission date, an admission
                                        // date (435) is added, and the event date uses the from/to
                                        // range when both ends exist, else the from date alone.
                                        // Other categories get only the event date, chosen the
                                        // same way.
                                        if (requestCategoryCode == "AR" && patientEventDetails[i].FeeAuthorizations[j].AdmissionDate.HasValue)
                                        {
                                            patientEventDetail.AdmissionDate = new DTP("435", Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].AdmissionDate));
                                            if (patientEventDetails[i].FeeAuthorizations[j].FromDate.HasValue && patientEventDetails[i].FeeAuthorizations[j].ToDate.HasValue)
                                            {
                                                patientEventDetail.EventDate = new DTP("AAH", Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].FromDate),
                                                                                       Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].ToDate));
                                            }
                                            else if (patientEventDetails[i].FeeAuthorizations[j].FromDate.HasValue)
                                            {
                                                patientEventDetail.EventDate = new DTP("AAH", Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].FromDate));
                                            }
                                        }
                                        else if (patientEventDetails[i].FeeAuthorizations[j].FromDate.HasValue && patientEventDetails[i].FeeAuthorizations[j].ToDate.HasValue)
                                        {
                                            patientEventDetail.EventDate = new DTP("AAH", Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].FromDate),
                                                                                   Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].ToDate));
                                        }
                                        else if (patientEventDetails[i].FeeAuthorizations[j].FromDate.HasValue)
                                        {
                                            patientEventDetail.EventDate = new DTP("AAH", Convert.ToDateTime(patientEventDetails[i].FeeAuthorizations[j].FromDate));
                                        }
                                    }

                                    // A null remark is treated as empty, and an empty remark
                                    // leaves MessageText null so that no MSG segment is written.
                                    string remarks = patientEventDetails[i].FeeAuthorizations[j].FeeAuthorizationRemark != null ? patientEventDetails[i].FeeAuthorizations[j].FeeAuthorizationRemark : "";
                                    if (remarks.Length == 0)
                                    {
                                        patientEventDetail.MessageText = null;
                                    }
                                    else
                                    {
                                        patientEventDetail.MessageText = new MSG(remarks);
                                    }

                                    newPatientEventDetails.Add(patientEventDetail);
                                }
                            }
                            else
                            {
                                AAAManager.LogMessages.AppendLine("patientEventDetails " + i + " has no authorizations");
                                // This input object itself is edited and placed in the new list,
                                // so the change is visible to the caller through
                                // patientEventDetails as well.
                                PatientEventDetail patientEventDetail = patientEventDetails[i];
                                patientEventDetail.MessageText = null;
                                hierarchialChildCode = "1";
                                // Here the child code depends only on whether this is the last
                                // input event, since no authorizations are split out.
                                if (i == patientEventDetails.Count - 1)
                                {
                                    hierarchialChildCode = "0";
                                }
                                patientEventDetail.PatientEventLevel = new HL(currentId.ToString(), parentId.ToString(), new IDENTIFIER("EV"), new IDENTIFIER(hierarchialChildCode));
                                // Adds a rejection entry. PatientEventDetail.ToString leaves out
                                // date segments and message text for any event that has validation
                                // entries.
                                patientEventDetail.RequestValidation.Add(AAAManager.GetAAA("N", "AA", "C", "Authorization not found"));
                                currentId++;
                                newPatientEventDetails.Add(patientEventDetail);
                            }
                        }
                        // Discards the message's earlier patient events; only the list built above
                        // remains.
                        m.PatientEventDetail = newPatientEventDetails;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Removes all service detail from every message, which also means UpdateSegmentIds assigns
        /// no ids to service levels.
        /// </summary>
        public void UpdateServiceDetail()
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    m.ServiceDetail = null;
                }
            }
        }
        /// <summary>
        /// Adds the same rejection entry to every patient event of every message, keeping their
        /// order. The list is rebuilt from the existing objects rather than edited while it is
        /// being enumerated.
        /// </summary>
        public void AddErrorToPatientEvent(string responseCode, string rejectCode, string followUp, string errorMessage)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    List<PatientEventDetail> patientEventDetails = m.PatientEventDetail;
                    // The old list was captured above, so replacing it here does not disturb the
                    // foreach below.
                    m.PatientEventDetail = new List<PatientEventDetail>();
                    foreach (PatientEventDetail patientEventDetail in patientEventDetails)
                    {
                        patientEventDetail.RequestValidation.Add(AAAManager.GetAAA(responseCode, rejectCode, followUp, errorMessage));
                        m.PatientEventDetail.Add(patientEventDetail);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as AddErrorToPatientEvent, but applied to the subscriber entries of each
        /// message.
        /// </summary>
        public void AddErrorToSubscriber(string responseCode, string rejectCode, string followUp, string errorMessage)
        {
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    List<SubscriberDetail> subscriberDetails = m.SubscriberDetail;
                    m.SubscriberDetail = new List<SubscriberDetail>();
                    foreach (SubscriberDetail subscriberDetail in subscriberDetails)
                    {
                        subscriberDetail.RequestValidation.Add(AAAManager.GetAAA(responseCode, rejectCode, followUp, errorMessage));
                        m.SubscriberDetail.Add(subscriberDetail);
                    }
                }
            }
        }
        /// <summary>
        /// Renumbers HL ids from 1 in each message, in the order UMO, requester, subscribers,
        /// dependents, patient events, services. Example: UMO, requester, one subscriber and two
        /// events get 1, 2, 3, 4 and 5. Only HierarchicalIdNumber is assigned here.
        /// </summary>
        public void UpdateSegmentIds()
        {
            try
            {
                if (_messageList != null)
                {
                    foreach (Message m in _messageList)
                    {
                        // Restarts at zero for each message, so ids are unique within a message,
                        // not across the group.
                        int idNo = 0;
                        if (m.UmoDetail != null && m.UmoDetail.UMOLevel != null)
                        {
                            idNo++;
                            m.UmoDetail.UMOLevel.HierarchicalIdNumber = idNo.ToString();
                        }
                        if (m.RequesterDetail != null && m.RequesterDetail.RequesterLevel != null)
                        {
                            idNo++;
                            m.RequesterDetail.RequesterLevel.HierarchicalIdNumber = idNo.ToString();
                        }
                        if (m.SubscriberDetail != null)
                        {
                            foreach (SubscriberDetail s in m.SubscriberDetail)
                            {
                                // The counter moves on even when an entry has no level segment, so
                                // such an entry leaves a gap in the numbering.
                                idNo++;
                                if (s.SubscriberLevel != null)
                                    s.SubscriberLevel.HierarchicalIdNumber = idNo.ToString();
                            }
                        }
                        if (m.DependentDetail != null)
                        {
                            foreach (DependentDetail d in m.DependentDetail)
                            {
                                idNo++;
                                if (d.DependentLevel != null)
                                    d.DependentLevel.HierarchicalIdNumber = idNo.ToString();
                            }
                        }
                        if (m.PatientEventDetail != null)
                        {
                            foreach (PatientEventDetail p in m.PatientEventDetail)
                            {
                                idNo++;
                                if (p.PatientEventLevel != null)
                                    p.PatientEventLevel.HierarchicalIdNumber = idNo.ToString();
                            }
                        }
                        if (m.ServiceDetail != null)
                        {
                            foreach (ServiceDetail s in m.ServiceDetail)
                            {
                                idNo++;
                                if (s.ServiceLevel != null)
                                    s.ServiceLevel.HierarchicalIdNumber = idNo.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Writes each message's trailer from its current serialized form, so it should be called
        /// after every other edit. A message without a trailer raises an exception that is rethrown
        /// to the caller.
        /// </summary>
        public void UpdateSegmentCount()
        {
            try
            {
                if (_messageList != null)
                {
                    foreach (Message m in _messageList)
                    {
                        // The count is taken from the message's full text as it is right now; any
                        // segment added afterwards would make the trailer wrong.
                        int segmentCount = Utils.CountSegments(m.ToString());
                        if (m.TransactionSetHeader != null)
                            m.TransactionSetTrailer.TransactionSetControlNumber = m.TransactionSetHeader.TransactionSetControlNumber;
                        m.TransactionSetTrailer.NumberOfIncludedSegments = segmentCount;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Joins the text of all messages in list order, skipping null entries; an empty or null
        /// list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            if (_messageList != null)
            {
                foreach (Message m in _messageList)
                {
                    if (m != null)
                        result = result + m.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the highest dependent HL id if any dependent id parses to a positive number,
        /// otherwise the highest subscriber HL id, otherwise 0. Ids that do not parse as integers
        /// are ignored. Example: dependents "4" and "5" give 5; no dependents and subscriber "3"
        /// gives 3.
        /// </summary>
        private int GetPatientEventParentId(Message m)
        {
            int id = 0;
            int maxId = 0;
            if (m.DependentDetail != null)
            {
                foreach (DependentDetail d in m.DependentDetail)
                {
                    if (d.DependentLevel != null)
                    {
                        if (int.TryParse(d.DependentLevel.HierarchicalIdNumber, out id))
                        {
                            if (id > maxId)
                                maxId = id;
                        }
                    }
                }
            }
            // A dependent id wins outright; subscribers are only looked at when no dependent gave
            // a positive id.
            if (maxId > 0)
                return maxId;
            else
            {
                if (m.SubscriberDetail != null)
                {
                    foreach (SubscriberDetail s in m.SubscriberDetail)
                    {
                        if (s.SubscriberLevel != null)
                        {
                            if (int.TryParse(s.SubscriberLevel.HierarchicalIdNumber, out id))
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
        /// Collects the trace numbers of all patient events of one message into a new list. A null
        /// message gives an empty list, and an exception returns whatever was collected before it.
        /// </summary>
        private List<TRN> GetPatientEventTrnList(Message m)
        {
            List<TRN> patientEventTrns = new List<TRN>();
            try
            {
                if (m == null)
                    return patientEventTrns;

                if (m.PatientEventDetail != null)
                {
                    foreach (PatientEventDetail p in m.PatientEventDetail)
                    {
                        // Assumes each event's trace list is not null; the default initializer in
                        // PatientEventDetail ensures this unless the setter was given null.
                        if (p.PatientEventTraceNumber.Count > 0)
                        {
                            foreach (TRN trn in p.PatientEventTraceNumber)
                            {
                                patientEventTrns.Add(trn);
                            }
                        }
                    }
                }

                return patientEventTrns;
            }
            catch (Exception)
            {
                return patientEventTrns;
            }
        }
        /// <summary>
        /// Collects the non-null review information of each patient event in order, with the same
        /// empty-list behaviour on a null message or an exception.
        /// </summary>
        private List<UM> GetPatientEventUmList(Message m)
        {
            List<UM> patientEventUms = new List<UM>();
            try
            {
                if (m == null)
                    return patientEventUms;

                if (m.PatientEventDetail != null)
                {
                    foreach (PatientEventDetail p in m.PatientEventDetail)
                    {
                        if (p.HealthCareServicesReviewInformation != null)
                        {
                            patientEventUms.Add(p.HealthCareServicesReviewInformation);
                        }
                    }
                }

                return patientEventUms;
            }
            catch (Exception)
            {
                return patientEventUms;
            }
        }
        #endregion
    }

    /// <summary>
    /// One patient-event loop: its level, trace numbers, validation entries, review segments, dates
    /// and optional clinical segments. It also carries fee authorizations and date filters that
    /// MessageGroup uses to split and fill events.
    /// </summary>
    [Serializable]
    public class PatientEventDetail
    {
        #region Class Members
        private HL _patientEventLevel;
        /// <summary>
        /// Starts as an empty list so that callers can Add trace numbers without creating the list
        /// first.
        /// </summary>
        private List<TRN> _patientEventTraceNumber = new List<TRN>();
        /// <summary>
        /// Starts as an empty list. Whether it is empty decides whether ToString writes the date
        /// segments and message text.
        /// </summary>
        private List<AAA> _requestValidation = new List<AAA>();
        private UM _healthCareServicesReviewInformation;
        private HCR _healthCareServicesReview;
        private REF _previousReviewAuthorizationNumber;
        private REF _previousReviewAdministrativeReferenceNumber;
        private DTP _accidentDate;
        private DTP _lastMenstrualPeriodDate;
        private DTP _estimatedDateOfBirth;
        private DTP _onsetOfCurrentSymptomsOrIllnessDate;
        private DTP _eventDate;
        private DTP _admissionDate;
        private DTP _certificationIssueDate;
        private DTP _dischargeDate;
        private DTP _certificationExpirationDate;
        private DTP _certificationEffectiveDate;
        private DTP _healthCareServicesReviewRequestDate;
        private HI _patientDiagnosis;
        private HSD _healthCareServicesDelivery;
        private CRC _ambulanceCertificationInformation;
        private CRC _chiropracticCertificationInformation;
        private CRC _durableMedicalEquipmentInformation;
        private CRC _oxygenTherapyCertificationInformation;
        private CRC _functionalLimitationsInformation;
        private CRC _activitiesPermittedInformation;
        private CRC _mentalStatusInformation;
        private CL1 _institutionalClaimCode;
        private CR1 _ambulanceTransportInformation;
        private CR2 _spinalManipulationServiceInformation;
        private CR5 _homeOxygenTherapyInformation;
        private CR6 _homeHealthCareInformation;
        private List<PWK> _additionalPatientInformation;
        private MSG _messageText;
        private DetailBase _other;
        private List<EntityBase> _patientEventProviderName;
        private EntityBase _additionalPatientInformationContactName;
        private List<EntityBase> _patientEventTransportInformation;
        #endregion

        #region Constructor
        #endregion

        #region Properties
        public HL PatientEventLevel
        {
            get { return _patientEventLevel; }
            set { _patientEventLevel = value; }
        }
        public List<TRN> PatientEventTraceNumber
        {
            get { return _patientEventTraceNumber; }
            set { _patientEventTraceNumber = value; }
        }
        public List<AAA> RequestValidation
        {
            get { return _requestValidation; }
            set { _requestValidation = value; }
        }
        public UM HealthCareServicesReviewInformation
        {
            get { return _healthCareServicesReviewInformation; }
            set { _healthCareServicesReviewInformation = value; }
        }
        public HCR HealthCareServicesReview
        {
            get { return _healthCareServicesReview; }
            set { _healthCareServicesReview = value; }
        }
        public REF PreviousReviewAuthorizationNumber
        {
            get { return _previousReviewAuthorizationNumber; }
            set { _previousReviewAuthorizationNumber = value; }
        }
        public REF PreviousReviewAdministrativeReferenceNumber
        {
            get { return _previousReviewAdministrativeReferenceNumber; }
            set { _previousReviewAdministrativeReferenceNumber = value; }
        }
        public DTP AccidentDate
        {
            get { return _accidentDate; }
            set { _accidentDate = value; }
        }
        public DTP LastMenstrualPeriodDate
        {
            get { return _lastMenstrualPeriodDate; }
            set { _lastMenstrualPeriodDate = value; }
        }
        public DTP EstimatedDateOfBirth
        {
            get { return _estimatedDateOfBirth; }
            set { _estimatedDateOfBirth = value; }
        }
        public DTP OnsetOfCurrentSymptomsOrIllnessDate
        {
            get { return _onsetOfCurrentSymptomsOrIllnessDate; }
            set { _onsetOfCurrentSymptomsOrIllnessDate = value; }
        }
        public DTP EventDate
        {
            get { return _eventDate; }
            set { _eventDate = value; }
        }
        public DTP AdmissionDate
        {
            get { return _admissionDate; }
            set { _admissionDate = value; }
        }
        public DTP CertificationIssueDate
        {
            get { return _certificationIssueDate; }
            set { _certificationIssueDate = value; }
        }
        public DTP DischargeDate
        {
            get { return _dischargeDate; }
            set { _dischargeDate = value; }
        }
        public DTP CertificationExpirationDate
        {
            get { return _certificationExpirationDate; }
            set { _certificationExpirationDate = value; }
        }
        public DTP CertificationEffectiveDate
        {
            get { return _certificationEffectiveDate; }
            set { _certificationEffectiveDate = value; }
        }
        public DTP HealthCareServicesReviewRequestDate
        {
            get { return _healthCareServicesReviewRequestDate; }
            set { _healthCareServicesReviewRequestDate = value; }
        }
        public HI PatientDiagnosis
        {
            get { return _patientDiagnosis; }
            set { _patientDiagnosis = value; }
        }
        public HSD HealthCareServicesDelivery
        {
            get { return _healthCareServicesDelivery; }
            set { _healthCareServicesDelivery = value; }
        }
        public CRC AmbulanceCertificationInformation
        {
            get { return _ambulanceCertificationInformation; }
            set { _ambulanceCertificationInformation = value; }
        }
        public CRC ChiropracticCertificationInformation
        {
            get { return _chiropracticCertificationInformation; }
            set { _chiropracticCertificationInformation = value; }
        }
        public CRC DurableMedicalEquipmentInformation
        {
            get { return _durableMedicalEquipmentInformation; }
            set { _durableMedicalEquipmentInformation = value; }
        }
        public CRC OxygenTherapyCertificationInformation
        {
            get { return _oxygenTherapyCertificationInformation; }
            set { _oxygenTherapyCertificationInformation = value; }
        }
        public CRC FunctionalLimitationsInformation
        {
            get { return _functionalLimitationsInformation; }
            set { _functionalLimitationsInformation = value; }
        }
        public CRC ActivitiesPermittedInformation
        {
            get { return _activitiesPermittedInformation; }
            set { _activitiesPermittedInformation = value; }
        }
        public CRC MentalStatusInformation
        {
            get { return _mentalStatusInformation; }
            set { _mentalStatusInformation = value; }
        }
        public CL1 InstitutionalClaimCode
        {
            get { return _institutionalClaimCode; }
            set { _institutionalClaimCode = value; }
        }
        public CR1 AmbulanceTransportInformation
        {
            get { return _ambulanceTransportInformation; }
            set { _ambulanceTransportInformation = value; }
        }
        public CR2 SpinalManipulationServiceInformation
        {
            get { return _spinalManipulationServiceInformation; }
            set { _spinalManipulationServiceInformation = value; }
        }
        public CR5 HomeOxygenTherapyInformation
        {
            get { return _homeOxygenTherapyInformation; }
            set { _homeOxygenTherapyInformation = value; }
        }
        public CR6 HomeHealthCareInformation
        {
            get { return _homeHealthCareInformation; }
            set { _homeHealthCareInformation = value; }
        }
        public List<PWK> AdditionalPatientInformation
        {
            get { return _additionalPatientInformation; }
            set { _additionalPatientInformation = value; }
        }
        public MSG MessageText
        {
            get { return _messageText; }
            set { _messageText = value; }
        }
        public DetailBase Other
        {
            get { return _other; }
            set { _other = value; }
        }
        public List<EntityBase> PatientEventProviderName
        {
            get { return _patientEventProviderName; }
            set { _patientEventProviderName = value; }
        }
        public EntityBase AdditionalPatientInformationContactName
        {
            get { return _additionalPatientInformationContactName; }
            set { _additionalPatientInformationContactName = value; }
        }
        public List<EntityBase> PatientEventTransportInformation
        {
            get { return _patientEventTransportInformation; }
            set { _patientEventTransportInformation = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the event's segment text in a fixed order, appending each part only when it is
        /// present. The generic _other holder gets a chance to add segments of a given tag at the
        /// matching points. Validation entries are de-duplicated and capped, and dates and message
        /// text are left out once any validation entry exists.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            // Keeps the reject codes already written, each wrapped in colons, so a code can be
            // found without matching part of a longer code.
            string validationCode = ":";

            if (_patientEventLevel != null)
                result += _patientEventLevel.ToString();

            if (_patientEventTraceNumber.Count > 0)
            {
                foreach (TRN trn in _patientEventTraceNumber)
                {
                    result += trn.ToString();
                }
            }
            if (_requestValidation.Count > 0)
            {
                int counter = 0;
                foreach (AAA aaa in _requestValidation)
                {
                    // A reject code already seen is skipped, except codes 15, 79 and 97, which may
                    // repeat. Example: codes 15, 15, 42, 42 write 15, 15 and 42.
                    if (validationCode.Contains(":" + aaa.RejectReasonCode.Code + ":")
                        && !(":15:79:97:".Contains(":" + aaa.RejectReasonCode.Code + ":")))
                    {

                    }
                    else
                    {
                        validationCode = validationCode + aaa.RejectReasonCode.Code + ":";
                        counter++;
                        // The counter is increased before this check, so the tenth entry that
                        // would be written triggers the break and at most nine AAA segments
                        // appear.
                        if (counter > 9)
                        {
                            break;
                        }
                        result += aaa.ToString();
                    }
                }
            }
            if (_healthCareServicesReviewInformation != null)
                result += _healthCareServicesReviewInformation.ToString();

            if (_healthCareServicesReview != null)
                result += _healthCareServicesReview.ToString();

            // Events built by UpdatePatientEventDetail have an empty FeeAuthorizations list, so
            // each of them gets this REF with qualifier NT and the literal bracketed text as its
            // identification.
            if (FeeAuthorizations.Count == 0)
            {
                REF previousReview = new REF();
                previousReview.ReferenceIdentificationQualifier = new IDENTIFIER("NT");
                previousReview.ReferenceIdentification = "[ReferenceIdentification]";
                result += previousReview.ToString();
            }
            // _other is given each segment tag at its place in the output, with result passed by
            // ref, so anything it adds stays in this order.
            if (_other != null)
                _other.CheckSegment("REF", ref result);

            // Date segments are only written when the event carries no validation entries, so a
            // rejected event is sent without its dates.
            if (_requestValidation.Count == 0)
            {
                if (_accidentDate != null)
                    result += _accidentDate.ToString();
                if (_lastMenstrualPeriodDate != null)
                    result += _lastMenstrualPeriodDate.ToString();
                if (_estimatedDateOfBirth != null)
                    result += _estimatedDateOfBirth.ToString();
                if (_onsetOfCurrentSymptomsOrIllnessDate != null)
                    result += _onsetOfCurrentSymptomsOrIllnessDate.ToString();
                if (_eventDate != null)
                    result += _eventDate.ToString();
                if (_admissionDate != null)
                    result += _admissionDate.ToString();
                if (_dischargeDate != null)
                    result += _dischargeDate.ToString();
                if (_certificationIssueDate != null)
                    result += _certificationIssueDate.ToString();
                if (_certificationExpirationDate != null)
                    result += _certificationExpirationDate.ToString();
                if (_certificationEffectiveDate != null)
                    result += _certificationEffectiveDate.ToString();
                if (_healthCareServicesReviewRequestDate != null)
                    result += _healthCareServicesReviewRequestDate.ToString();
                if (_other != null)
                    _other.CheckSegment("DTP", ref result);
            }
            if (_patientDiagnosis != null)
                result += _patientDiagnosis.ToString();
            if (_other != null)
                _other.CheckSegment("SV1", ref result);
            if (_other != null)
                _other.CheckSegment("SV2", ref result);
            if (_other != null)
                _other.CheckSegment("SV3", ref result);
            if (_other != null)
                _other.CheckSegment("TOO", ref result);
            if (_healthCareServicesDelivery != null)
                result += _healthCareServicesDelivery.ToString();
            if (_ambulanceCertificationInformation != null)
                result += _ambulanceCertificationInformation.ToString();
            if (_chiropracticCertificationInformation != null)
                result += _chiropracticCertificationInformation.ToString();
            if (_durableMedicalEquipmentInformation != null)
                result += _durableMedicalEquipmentInformation.ToString();
            if (_oxygenTherapyCertificationInformation != null)
                result += _oxygenTherapyCertificationInformation.ToString();
            if (_functionalLimitationsInformation != null)
                result += _functionalLimitationsInformation.ToString();
            if (_activitiesPermittedInformation != null)
                result += _activitiesPermittedInformation.ToString();
            if (_mentalStatusInformation != null)
                result += _mentalStatusInformation.ToString();
            if (_other != null)
                _other.CheckSegment("CRC", ref result);
            if (_institutionalClaimCode != null)
                result += _institutionalClaimCode.ToString();
            if (_ambulanceTransportInformation != null)
                result += _ambulanceTransportInformation.ToString();
            if (_spinalManipulationServiceInformation != null)
                result += _spinalManipulationServiceInformation.ToString();
            if (_other != null)
                _other.CheckSegment("CR4", ref result);
            if (_homeOxygenTherapyInformation != null)
                result += _homeOxygenTherapyInformation.ToString();
            if (_homeHealthCareInformation != null)
                result += _homeHealthCareInformation.ToString();
            if (_other != null)
                _other.CheckSegment("CR7", ref result);
            if (_other != null)
                _other.CheckSegment("CR8", ref result);
            if (_additionalPatientInformation != null)
            {
                foreach (PWK pwk in _additionalPatientInformation)
                {
                    result += pwk.ToString();
                }
            }
            // Message text needs both no validation entries and non-empty text;
            // UpdatePatientEventDetail sets MessageText to null for empty remarks, so nothing is
            // written in that case.
            if (_requestValidation.Count == 0 && _messageText != null)
            {
                if (!string.IsNullOrEmpty(_messageText.FreeFormMessageText))
                {
                    result += _messageText.ToString();
                }
            }
            // Provider and transport entities are written last, under the entity tags EVA and EVB.
            if (_patientEventProviderName != null)
            {
                foreach (EntityBase eb in _patientEventProviderName)
                {
                    result += eb.EntityString("EVA", null);
                }
            }
            if (_patientEventTransportInformation != null)
            {
                foreach (EntityBase eb in _patientEventTransportInformation)
                {
                    result += eb.EntityString("EVB", null);
                }
            }

            return result;
        }
        #endregion

        #region Misc Members
        public bool ErrorFound = false;

        public DateTime? FromDate = null;
        public DateTime? ToDate = null;
        public DateTime? IssueDateFrom = null;
        public DateTime? IssueDateTo = null;
        public DateTime? AdmissionDateFrom = null;
        public DateTime? AdmissionDateTo = null;
        /// <summary>
        /// Filled by callers with the authorizations for this event. UpdatePatientEventDetail makes
        /// one output event per entry, and ToString writes the NT REF only when the list is empty.
        /// </summary>
        public List<FeeAuthorization> FeeAuthorizations = new List<FeeAuthorization>();
        #endregion
    }
}
