/*
 * Collects Message objects and works on them as one batch. ValidateMessage checks each message's
 * header, trailer, BHT and HL sections and reports loop errors through AAAManager, and FormatError
 * attaches the AAAManager error lists to the matching sections. The Get methods pull patient,
 * vendor, date and reference values out through ref parameters, and the Update methods rewrite
 * sections in place. UpdatePatientEventDetail builds its new event from the old ones before
 * replacing them. UpdateSegmentIds and UpdateSegmentCount renumber HL ids and set each SE trailer
 * from the current text, so they belong after the content changes.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X217
{
	[Serializable]
	public class MessageGroup
	{
		/// <summary>
		/// Null until Add creates it or MessageList is set. Most methods below check for null, but
		/// ValidateMessage and FormatError iterate it directly and need it set.
		/// </summary>
		List<Message> _messageList;
		public MessageGroup()
		{
		}

		public List<Message> MessageList
		{
			get { return _messageList; }
			set { _messageList = value; }
		}

		/// <summary>
		/// Creates the list on first use, so a new group needs no setup before adding; a null
		/// message is not filtered out.
		/// </summary>
		public void Add(Message message)
		{
			if (_messageList == null) _messageList = new List<Message>();
			_messageList.Add(message);
		}

		/// <summary>
		/// Checks every message in list order and returns true only if all pass. Header, trailer
		/// and BHT problems only clear isValid and let checking go on. A failing HL section records
		/// an error through AAAManager and returns false at once, leaving later sections and later
		/// messages unchecked. The subscriber and dependent checks also clear Other.Trace as they
		/// go, so calling this changes the messages.
		/// </summary>
		public bool ValidateMessage()
		{
			Utils.LogEvent("X217.ValidateMessage()");

			bool isValid = true;
			foreach (Message _message in _messageList)
			{
				#region ST/SE
				if (_message.TransactionSetHeader == null)
				{
					isValid = false;
				}

				if (_message.TransactionSetTrailer == null)
				{
					isValid = false;
				}

				if (_message.TransactionSetHeader != null && _message.TransactionSetTrailer != null)
				{
					// Header and trailer must carry the same control number. UpdateSegmentCount
					// copies the header's number into the trailer, so this check passes after it
					// runs.
					if (_message.TransactionSetHeader.TransactionSetControlNumber != _message.TransactionSetTrailer.TransactionSetControlNumber)
					{
						isValid = false;
					}
				}
				#endregion

				#region BHT
				if (_message.BeginningOfHierarchicalTransaction == null)
				{
					isValid = false;
				}
				else if (_message.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode == null || _message.BeginningOfHierarchicalTransaction.TransactionSetPurposeCode.Code != "13")
				{
					isValid = false;
				}
				#endregion

				#region HL Loop 2010B (UmoDetail)
				bool isUmoDetailValid = true;
				if (_message.UmoDetail == null)
				{
					X12Engine.BLL.X12._278.AAAManager.AddUmoDetailError("N", "AA", "C", "UmoDetail Error");
					isUmoDetailValid = false;
				}
				else if (_message.UmoDetail.UMOName == null || _message.UmoDetail.UMOName.IndividualOrOrganizationName == null)
				{
					X12Engine.BLL.X12._278.AAAManager.AddUmoDetailError("N", "AA", "C", "UmoDetail Error");
					isUmoDetailValid = false;
				}
				else if (_message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode == null ||
					_message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code == "1P" ||
					_message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code == "2B" ||
					_message.UmoDetail.UMOName.IndividualOrOrganizationName.EntityIdentifierCode.Code == "36")
				{
					X12Engine.BLL.X12._278.AAAManager.AddUmoDetailError("N", "AA", "C", "UmoDetail Error");
					isUmoDetailValid = false;
				}
				else if (_message.UmoDetail.UMOName.IndividualOrOrganizationName.IdentificationCode != "12115")
				{
					X12Engine.BLL.X12._278.AAAManager.AddUmoDetailError("N", "AA", "C", "UmoDetail Error");
					isUmoDetailValid = false;
				}
				// Returns for the whole group, so messages after this one are not examined.
				if (!isUmoDetailValid) return false;
				#endregion

				#region HL Loop 2010C
				bool isRequesterDetailValid = true;
				if (_message.RequesterDetail == null)
				{
					X12Engine.BLL.X12._278.AAAManager.AddRequesterDetailError("N", "AA", "C", "RequesterDetail Error");
					isRequesterDetailValid = false;
				}
				else if (_message.RequesterDetail.RequesterName == null)
				{
					X12Engine.BLL.X12._278.AAAManager.AddRequesterDetailError("N", "AA", "C", "RequesterDetail Error");
					isRequesterDetailValid = false;
				}

				if (!isRequesterDetailValid) return false;
				#endregion

				#region HL Loop 2010D
				bool isSubscriberDetailValid = true;
				// The subscriber section is required. A null list fails, and so does any list,
				// including an empty one, where no item has a SubscriberName.
				if (_message.SubscriberDetail == null)
				{
					X12Engine.BLL.X12._278.AAAManager.AddSubscriberDetailError("N", "AA", "C", "AddSubscriberDetailError Error");
					isSubscriberDetailValid = false;
				}
				else
				{
					bool isSubcriberNameFound = false;
					// Every subscriber is visited, so Trace is cleared on all of them before the
					// name result is acted on, whether or not the check then fails.
					foreach (SubscriberDetail _subscriberDetail in _message.SubscriberDetail)
					{
						if (_subscriberDetail.SubscriberName != null)
							isSubcriberNameFound = true;

						if (_subscriberDetail.Other != null)
						{
							if (_subscriberDetail.Other.Trace != null)
							{
								_subscriberDetail.Other.Trace = null;	//-- remove NM1*TS*2 Loop	
							}
						}
					}

					if (!isSubcriberNameFound)
					{
						X12Engine.BLL.X12._278.AAAManager.AddSubscriberDetailError("N", "AA", "C", "AddSubscriberDetailError Error");
						isSubscriberDetailValid = false;
					}
				}
				if (!isSubscriberDetailValid) return false;
				#endregion

				#region HL Loop 2010D1
				bool isDependentDetailValid = true;
				// The dependent section is optional, so a null list passes. A list that is present
				// but has no DependentName, including an empty list, fails.
				if (_message.DependentDetail != null)
				{
					bool isDependentNameFound = false;
					foreach (DependentDetail _dependentDetail in _message.DependentDetail)
					{
						if (_dependentDetail.DependentName != null)
							isDependentNameFound = true;

						if (_dependentDetail.Other != null)
						{
							if (_dependentDetail.Other.Trace != null)
							{
								_dependentDetail.Other.Trace = null;	//-- remove NM1*TS,2 Loop	
							}
						}
					}

					if (!isDependentNameFound)
					{
						X12Engine.BLL.X12._278.AAAManager.AddDependentDetailError("N", "AA", "C", "AddDependentDetailError Error");
						isDependentDetailValid = false;
					}
				}
				if (!isDependentDetailValid) return false;
				#endregion

				#region HL Loop 3000B
				bool isPatientEventDetailValid = true;
				// The patient event section is required, and at least one event must have review
				// information (UM).
				if (_message.PatientEventDetail == null)
				{
					X12Engine.BLL.X12._278.AAAManager.AddPatientEventDetailError("N", "AA", "C", "AddPatientEventDetailError Error");
					isPatientEventDetailValid = false;
				}
				else
				{
					bool isRequestCatagoryFound = false;

					foreach (PatientEventDetail patientEventDetail in _message.PatientEventDetail)
					{
						// Every event, with or without UM, must have an EventDate whose
						// DateTimePeriod is not empty.
						if (patientEventDetail.EventDate == null || patientEventDetail.EventDate.DateTimePeriod.Length == 0)
						{
							X12Engine.BLL.X12._278.AAAManager.AddPatientEventDetailError("N", "AA", "C", "AddPatientEventDetailError Error");
							isPatientEventDetailValid = false;
						}

						if (patientEventDetail.HealthCareServicesReviewInformation != null)
						{
							isRequestCatagoryFound = true;

							// A missing category code becomes "" so the comparisons below can run;
							// the null test still rejects it.
							string code = patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode != null ? patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code : "";

							// The category code must be present and must not be "IN" or "SC".
							if (patientEventDetail.HealthCareServicesReviewInformation.RequestCategoryCode == null ||
							code == "IN" || code == "SC")
							{
								X12Engine.BLL.X12._278.AAAManager.AddPatientEventDetailError("N", "AA", "C", "AddPatientEventDetailError Error");
								isPatientEventDetailValid = false;
							}

							// The certification type must be present and must not be 1 to 5, N or
							// R; for example "6" passes.
							if (patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode == null ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "1" ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "2" ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "3" ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "4" ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "5" ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "N" ||
							 patientEventDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "R")
							{
								X12Engine.BLL.X12._278.AAAManager.AddPatientEventDetailError("N", "AA", "C", "AddPatientEventDetailError Error");
								isPatientEventDetailValid = false;
							}
						}
					}

					// Stays false when no event has UM; for example, two events with only dates
					// still fail here.
					if (!isRequestCatagoryFound)
					{
						X12Engine.BLL.X12._278.AAAManager.AddPatientEventDetailError("N", "AA", "C", "AddPatientEventDetailError Error");
						isPatientEventDetailValid = false;
					}
				}
				if (!isPatientEventDetailValid) return false;
				#endregion

				#region HL Loop 3000C
				bool isServiceDetailValid = true;
				// The service section is optional; a null list passes.
				if (_message.ServiceDetail != null)
				{
					foreach (ServiceDetail _serviceDetail in _message.ServiceDetail)
					{
						// A service without review information only clears isValid: no AAA error
						// is logged and checking goes on.
						if (_serviceDetail.HealthCareServicesReviewInformation == null)
						{
							isValid = false;
						}
						else
						{
							// The service category code must be exactly "HS".
							if (_serviceDetail.HealthCareServicesReviewInformation.RequestCategoryCode == null ||
							_serviceDetail.HealthCareServicesReviewInformation.RequestCategoryCode.Code != "HS")
							{
								X12Engine.BLL.X12._278.AAAManager.AddServiceDetailError("N", "AA", "C", "AddServiceDetailError Error");
								isServiceDetailValid = false;
							}

							// Uses the same rejection list as the patient event check, except that
							// "5" is accepted here.
							if (_serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode == null ||
							 _serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "1" ||
							 _serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "2" ||
							 _serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "3" ||
							 _serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "4" ||
							 _serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "N" ||
							 _serviceDetail.HealthCareServicesReviewInformation.CertificationTypeCode.Code == "R")
							{
								X12Engine.BLL.X12._278.AAAManager.AddServiceDetailError("N", "AA", "C", "AddServiceDetailError Error");
								isServiceDetailValid = false;
							}
						}
					}
				}
				if (!isServiceDetailValid) return false;
				#endregion
			}

			// Reached only when every HL section of every message passed. It is still false if a
			// header, trailer, BHT or service review check failed.
			return isValid;
		}

		/// <summary>
		/// Copies the error lists held by AAAManager onto each message's sections, one list per
		/// section kind. Empty lists and missing sections are skipped. In list sections, every item
		/// gets the same list. It takes the AAAManager lists as they stand when called.
		/// </summary>
		public void FormatError()
		{
			foreach (Message _message in _messageList)
			{
				if (X12Engine.BLL.X12._278.AAAManager.UmoDetailAAA.Count > 0 && _message.UmoDetail != null)
				{
					_message.UmoDetail.RequestValidation = X12Engine.BLL.X12._278.AAAManager.UmoDetailAAA;
				}

				if (X12Engine.BLL.X12._278.AAAManager.RequesterDetailAAA.Count > 0 && _message.RequesterDetail != null)
				{
					_message.RequesterDetail.RequestValidation = X12Engine.BLL.X12._278.AAAManager.RequesterDetailAAA;
				}

				if (X12Engine.BLL.X12._278.AAAManager.SubscriberDetailAAA.Count > 0 && _message.SubscriberDetail != null)
				{
					foreach (SubscriberDetail _subscriberDetail in _message.SubscriberDetail)
					{
						_subscriberDetail.RequestValidation = X12Engine.BLL.X12._278.AAAManager.SubscriberDetailAAA;
					}
				}

				if (X12Engine.BLL.X12._278.AAAManager.DependentDetailAAA.Count > 0 && _message.DependentDetail != null)
				{
					foreach (DependentDetail _dependentDetail in _message.DependentDetail)
					{
						_dependentDetail.RequestValidation = X12Engine.BLL.X12._278.AAAManager.DependentDetailAAA;
					}
				}

				if (X12Engine.BLL.X12._278.AAAManager.PatientEventDetailAAA.Count > 0 && _message.PatientEventDetail != null)
				{
					foreach (PatientEventDetail _patientEventDetail in _message.PatientEventDetail)
					{
						_patientEventDetail.RequestValidation = X12Engine.BLL.X12._278.AAAManager.PatientEventDetailAAA;
					}
				}

				if (X12Engine.BLL.X12._278.AAAManager.SubscriberDetailAAA.Count > 0 && _message.SubscriberDetail != null)
				{
					foreach (SubscriberDetail _subscriberDetail in _message.SubscriberDetail)
					{
						_subscriberDetail.RequestValidation = X12Engine.BLL.X12._278.AAAManager.SubscriberDetailAAA;
					}
				}
			}
		}

		/// <summary>
		/// Returns the reference of the first patient event, across all messages in order, that has
		/// either reference. Within an event, the previous review authorization number is taken
		/// before the administrative reference number. Returns an empty string when none is found;
		/// a found ReferenceIdentification is returned as is, without checking its value.
		/// </summary>
		public string GetUAK()
		{
			string uak = string.Empty;
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.PatientEventDetail != null)
					{
						foreach (PatientEventDetail _patientEventDetail in _message.PatientEventDetail)
						{
							if (string.IsNullOrEmpty(uak))
							{
								if (_patientEventDetail.PreviousReviewAuthorizationNumber != null)
								{
									uak = _patientEventDetail.PreviousReviewAuthorizationNumber.ReferenceIdentification;
									return uak;
								}
								else
									if (_patientEventDetail.PreviousReviewAdministrativeReferenceNumber != null)
									{
										uak = _patientEventDetail.PreviousReviewAdministrativeReferenceNumber.ReferenceIdentification;
										return uak;
									}
							}
						}
					}
				}
			}
			return uak;
		}

		/// <summary>
		/// Fills the ref arguments from the first named person. Within each message a dependent's
		/// name is tried before a subscriber's, and the first message that has either wins. The
		/// arguments are left untouched when no name is found.
		/// </summary>
		public void GetPatientInfo(ref string lastName, ref string firstName, ref string ssn, ref DateTime? dateOfBirth)
		{
			Utils.LogEvent("GetPatientInfo217()");

			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.DependentDetail != null)
					{
						foreach (DependentDetail _dependentDetail in _message.DependentDetail)
						{
							if (_dependentDetail.DependentName != null)
							{
								_dependentDetail.DependentName.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
								return;
							}
						}
					}

					if (_message.SubscriberDetail != null)
					{
						foreach (SubscriberDetail _subscriberDetail in _message.SubscriberDetail)
						{
							if (_subscriberDetail.SubscriberName != null)
							{
								_subscriberDetail.SubscriberName.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes the same ref arguments to every requester name entity that has a name, in every
		/// message, without stopping at the first. The final values are whatever remains after the
		/// last of those calls.
		/// </summary>
		public void GetVendorInfo(ref string vendorTin, ref string vendorName)
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.RequesterDetail != null)
					{
						if (_message.RequesterDetail.RequesterName != null)
						{
							foreach (EntityBase _entityBase in _message.RequesterDetail.RequesterName)
							{
								if (_entityBase.IndividualOrOrganizationName != null)
									_entityBase.IndividualOrOrganizationName.GetVendorInfo(ref vendorTin, ref vendorName);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Visits every patient event of every message and writes each event's dates and issue date
		/// into the same ref arguments. The final values are whatever the last of those calls
		/// leave.
		/// </summary>
		public void GetLookupDates(ref DateTime? issueDate, ref DateTime? fromDate, ref DateTime? toDate)
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.PatientEventDetail != null)
					{
						foreach (PatientEventDetail _patientEventDetail in _message.PatientEventDetail)
						{
							if (_patientEventDetail.EventDate != null)
								_patientEventDetail.EventDate.GetDates(ref fromDate, ref toDate);

							if (_patientEventDetail.CertificationIssueDate != null)
								_patientEventDetail.CertificationIssueDate.GetDate(ref issueDate);
						}
					}
				}
			}
		}

        /// <summary>
        /// Overwrites the UMO name with the station code and name joined by a dash; for example, 42
        /// and "North" give "42-North". Messages without a UMO name entity are skipped.
        /// </summary>
        public void UpdateUmoDetail(short STATION_CODE, string STATION_NAME)
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.UmoDetail != null && 
						_message.UmoDetail.UMOName != null &&
						_message.UmoDetail.UMOName.IndividualOrOrganizationName != null)
					{
						_message.UmoDetail.UMOName.IndividualOrOrganizationName.NameLastOrOrganizationName = STATION_CODE.ToString() + "-" + STATION_NAME;											
					}
				}
			}
		}

		/// <summary>
		/// Removes the contact and provider information from every requester name entity in every
		/// message.
		/// </summary>
		public void UpdateRequesterDetail()
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.RequesterDetail != null)
					{						
						if (_message.RequesterDetail.RequesterName != null)
						{
							foreach (EntityBase _entityBase in _message.RequesterDetail.RequesterName)
							{
								_entityBase.AdministrativeCommunicationsContact = null;
								_entityBase.ProviderInformation = null;
							}
						}
					}
				}
			}
		}

		public void UpdateSubscriberDetail()
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
				}
			}
		}

		public void UpdateDependentDetail()
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
				}
			}
		}

		/// <summary>
		/// Replaces each message's patient events with one new event. Its HL id is one above the
		/// parent id from GetPatientEventParentId: dependents at "3" and "4" give parent 4 and id
		/// 5, and with no numeric dependent or subscriber id the parent is 0 and the id 1. It
		/// carries over the trace numbers from all old events and the first old review information.
		/// It sets a BB reference to the UAK, an AAH date range and, when services is not empty, a
		/// message text.
		/// </summary>
		public void UpdatePatientEventDetail(string UAK, DateTime dateFrom, DateTime dateTo, string services)
		{
			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					int parentId = GetPatientEventParentId(_message);
					int hlId = parentId + 1;

					// Gathered before the old event list is replaced below, since afterwards only
					// the new event would remain.
					List<TRN> _trnList = GetPatientEventTrnList(_message);
					List<UM> _umList = GetPatientEventUmList(_message);					

					PatientEventDetail _patientEventDetail = new PatientEventDetail();
					_patientEventDetail.PatientEventLevel = new HL(hlId.ToString(), parentId.ToString(), new IDENTIFIER("EV"), new IDENTIFIER("0"));

					if (_trnList != null && _trnList.Count > 0)
						_patientEventDetail.PatientEventTraceNumber = _trnList;

					if (_umList != null && _umList.Count > 0)
						_patientEventDetail.HealthCareServicesReviewInformation = _umList[0];	//-- Required one only

					_patientEventDetail.PreviousReviewAuthorizationNumber = new REF("BB", UAK);
					_patientEventDetail.EventDate = new DTP("AAH", dateFrom, dateTo);
					if (!string.IsNullOrEmpty(services))
						_patientEventDetail.MessageText = new MSG(services);

					_message.PatientEventDetail = new List<PatientEventDetail>();
					_message.PatientEventDetail.Add(_patientEventDetail);
				}
			}
		}


        /// <summary>
        /// Drops every message's service sections, so ToString writes none and UpdateSegmentIds
        /// gives them no ids.
        /// </summary>
        public void UpdateServiceDetail()
        {
            if (_messageList != null)
            {
                foreach (Message _message in _messageList)
                {
                    _message.ServiceDetail = null;
                }
            }
        }

		/// <summary>
		/// Numbers HL levels 1, 2, 3 and so on in written order: UMO, requester, subscribers,
		/// dependents, patient events, services. The counter runs on across messages rather than
		/// restarting. UMO and requester take a number only when their level exists, but every list
		/// item takes one even when its level is null. For example, a message with UMO, requester,
		/// two subscribers and one patient event gets 1 to 5, and the next message starts at 6.
		/// </summary>
		public void UpdateSegmentIds()
		{
			int hlIdNumber = 0;

			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					if (_message.UmoDetail != null && _message.UmoDetail.UMOLevel != null)
					{
						_message.UmoDetail.UMOLevel.HierarchicalIdNumber = (++hlIdNumber).ToString();
					}

					if (_message.RequesterDetail != null && _message.RequesterDetail.RequesterLevel != null)
					{
						_message.RequesterDetail.RequesterLevel.HierarchicalIdNumber = (++hlIdNumber).ToString();
					}

					if (_message.SubscriberDetail != null)
					{
						foreach (SubscriberDetail _subscriberDetail in _message.SubscriberDetail)
						{
							++hlIdNumber;
							if (_subscriberDetail.SubscriberLevel != null) _subscriberDetail.SubscriberLevel.HierarchicalIdNumber = hlIdNumber.ToString();
						}
					}

					if (_message.DependentDetail != null)
					{
						foreach (DependentDetail _dependentDetail in _message.DependentDetail)
						{
							++hlIdNumber;
							if (_dependentDetail.DependentLevel != null) _dependentDetail.DependentLevel.HierarchicalIdNumber = hlIdNumber.ToString();
						}
					}

					if (_message.PatientEventDetail != null)
					{
						foreach (PatientEventDetail _patientEventDetail in _message.PatientEventDetail)
						{
							++hlIdNumber;
							if (_patientEventDetail.PatientEventLevel != null) _patientEventDetail.PatientEventLevel.HierarchicalIdNumber = hlIdNumber.ToString();
						}
					}

					if (_message.ServiceDetail != null)
					{
						foreach (ServiceDetail _serviceDetail in _message.ServiceDetail)
						{
							++hlIdNumber;
							if (_serviceDetail.ServiceLevel != null) _serviceDetail.ServiceLevel.HierarchicalIdNumber = hlIdNumber.ToString();
						}
					}					
				}
			}
		}

		/// <summary>
		/// Sets each SE trailer's segment count from the message's current text, creating the
		/// trailer if it is missing and copying the header's control number into it. Run it after
		/// the content and HL ids are final, since later changes are not reflected in the count.
		/// </summary>
		public void UpdateSegmentCount()
		{
			if (_messageList != null)
			{
				foreach (Message message in _messageList)
				{
					int count = Utils.CountSegments(message.ToString());

					if (message.TransactionSetTrailer == null) message.TransactionSetTrailer = new SE();
					if (message.TransactionSetHeader != null) message.TransactionSetTrailer.TransactionSetControlNumber = message.TransactionSetHeader.TransactionSetControlNumber;
					message.TransactionSetTrailer.NumberOfIncludedSegments = count;
				}
			}
		}

		/// <summary>
		/// Joins the messages in list order; the result is empty when the list is null or empty.
		/// </summary>
		public override string ToString()
		{
			string Text = string.Empty;

			if (_messageList != null)
			{
				foreach (Message _message in _messageList)
				{
					Text += _message.ToString();
				}
			}

			return Text;
		}

		/// <summary>
		/// Returns the largest numeric HL id among the dependents or, when none is above zero, the
		/// largest among the subscribers. Ids that do not parse are ignored, and 0 comes back when
		/// nothing parses.
		/// </summary>
		private int GetPatientEventParentId(Message m)
		{
			int id = 0;
			int value = 0;

			if (m.DependentDetail != null)
			{
				foreach (DependentDetail d in m.DependentDetail)
				{
					if (d.DependentLevel != null)
					{
						if (int.TryParse(d.DependentLevel.HierarchicalIdNumber, out id))
						{
							if (id > value)
								value = id;
						}
					}
				}
			}

			if (value > 0) return value;

			if (m.SubscriberDetail != null)
			{
				foreach (SubscriberDetail s in m.SubscriberDetail)
				{
					if (s.SubscriberLevel != null)
					{
						if (int.TryParse(s.SubscriberLevel.HierarchicalIdNumber, out id))
						{
							if (id > value)
								value = id;
						}
					}
				}
			}

			return value;
		}

		/// <summary>
		/// Null when the message has no patient event list. Otherwise it is a list, possibly empty,
		/// of the Clone() results of every trace number of every event, in order.
		/// UpdatePatientEventDetail attaches it only when it is not empty.
		/// </summary>
		private List<TRN> GetPatientEventTrnList(Message m)
		{
			List<TRN> list = null;


			if (m.PatientEventDetail != null)
			{
				list = new List<TRN>();

				foreach (PatientEventDetail pe in m.PatientEventDetail)
				{
					if (pe.PatientEventTraceNumber != null)
					{
						foreach (TRN v in pe.PatientEventTraceNumber)
						{
							TRN newTrn = v.Clone();
							list.Add(newTrn);
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Built the same way as the trace number list: null with no patient events, otherwise the
		/// Clone() of each event's review information in event order.
		/// </summary>
		private List<UM> GetPatientEventUmList(Message m)
		{
			List<UM> list = null;


			if (m.PatientEventDetail != null)
			{
				list = new List<UM>();

				foreach (PatientEventDetail pe in m.PatientEventDetail)
				{
					if (pe.HealthCareServicesReviewInformation != null)
					{
						UM u = pe.HealthCareServicesReviewInformation.Clone();
						list.Add(u);
					}
				}
			}

			return list;
		}
	}
}
