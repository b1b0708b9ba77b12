namespace X12Engine.BO.X12._278._005010X217
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Holds the segments of one patient event and writes them out in a fixed order through
	/// ToString. Every member is optional. A null field or list is skipped, so an object with
	/// nothing set renders as an empty string. [Serializable] applies to the fields, so every field
	/// type must also be serializable for the whole object to serialize.
	/// </summary>
	[Serializable]
	public class PatientEventDetail
	{
		// Specifies the hierarchical level of the patient event.
		private HL _patientEventLevel;
		// Specifies the unique tracking number of the claim information as submitted in the request.
		private List<TRN> _patientEventTraceNumber;
		// Specifies the reject reasons for validation errors in the 278 request.
		private List<AAA> _requestValidation;
		// Provides information about the count of services or admissions under review as well as their pricing processing information.
		private UM _healthCareServicesReviewInformation;
		// Specifies the decision reason, the outcome of the review and the type of action taken.
		private HCR _healthCareServicesReview;
		// Identifies the unique authorization number for a previous utilization review.
		private REF _previousReviewAuthorizationNumber;
		// Identifies the administrative reference number for a previous health care services review.
		private REF _previousReviewAdministrativeReferenceNumber;
		// Specifies the referenced date of the accident associated with this claim.
		private DTP _accidentDate;
		// Specifies the known or calculated last menstrual period date for maternity-related services.
		private DTP _lastMenstrualPeriodDate;
		// Specifies the estimated date that the patient will deliver the child that is the subject of this health care services review.
		private DTP _estimatedDateOfBirth;
		// Identifies the specific date associated with the patient's onset, or the beginning, of the symptoms related to the patient's prognosis, or the nature of the determination of the patient's health condition.
		private DTP _onsetOfCurrentSymptomsOrIllnessDate;
		// Identifies the date associated with the patient.
		private DTP _eventDate;
		// Specifies the date a patient was admitted to a hospital.
		private DTP _admissionDate;
		// Specifies the discharge date for services that may have been approved previously.
		private DTP _dischargeDate;
		// Specifies the issue date of the approval.
		private DTP _certificationIssueDate;
		// Specifies the (approval) certification expiration date.
		private DTP _certificationExpirationDate;
		// Specifies the certification effective date.
		private DTP _certificationEffectiveDate;
		// Specifies the diagnostic information for the patient's case. Maximum of 12 diagnoses.
		private HI _patientDiagnosis;
		// Specifies the progress and follow-up required for the health care services and neonatal care services at the date of the report.
		private HSD _healthCareServicesDelivery;
		// Specifies the ambulance certification conditions.
		private CRC _ambulanceCertificationInformation;
		// Specifies the chiropractic conditions.
		private CRC _chiropracticCertificationInformation;
		// Specifies the durable medical equipment (DME) conditions.
		private CRC _durableMedicalEquipmentInformation;
		// Specifies the oxygen therapy conditions.
		private CRC _oxygenTherapyCertificationInformation;
		// Specifies a patient's functional limitation conditions for rehabilitation services.
		private CRC _functionalLimitationsInformation;
		// Specifies the patient's activity restrictions.
		private CRC _activitiesPermittedInformation;
		// Specifies the patient's mental condition.
		private CRC _mentalStatusInformation;
		// Specifies information regarding a valid ambulance claim.
		private CL1 _institutionalClaimCode;
		// Specifies information specifically for ambulance transportation.
		private CR1 _ambulanceTransportInformation;
		// Specifies the details regarding the patient's spinal manipulation visits.
		private CR2 _spinalManipulationServiceInformation;
		// Specifies the information specific to rental of oxygen and oxygen contents.
		private CR5 _homeOxygenTherapyInformation;
		// Specifies the home health care data necessary to report the initial treatment date, oxygen saturation days and number of home visits.
		private CR6 _homeHealthCareInformation;
		// Specifies patient information that supports the claim's coordination of benefits.
		private List<PWK> _additionalPatientInformation;
		// Specifies information from a third party regarding the patient's portability benefits.
		private MSG _messageText;
		/// <summary>
		/// Carries segments that have no dedicated field here. ToString passes it a segment ID at
		/// each point where REF, DTP, SV1, SV2, SV3, TOO, CRC, CR4, CR7 or CR8 may appear. Whatever
		/// it contributes therefore lands among the typed fields in that order, not at the end.
		/// </summary>
		private DetailBase _other;
		// Identifies the parties involved in this event and specifies their structure and business relationship to the patient in question.
		private List<EntityBase> _patientEventProviderName;
		// Identifies the entity or person to contact, the communication number and the type of communication number to be used.
		private EntityBase _additionalPatientInformationContactName;
		/// <summary>
		/// Entities rendered at the very end of ToString, after the PER contact. Entries must be
		/// non-null, since each one's ToString is called.
		/// </summary>
		private List<EntityBase> _patientEventTransportInformation;

		public HL PatientEventLevel
		{
			get
			{
				return this._patientEventLevel;
			}
			set
			{
				this._patientEventLevel = value;
			}
		}

		/// <summary>
		/// Returns and stores the caller's list itself, not a copy. Entries added or removed after
		/// setting show up in the next ToString.
		/// </summary>
		public List<TRN> PatientEventTraceNumber
		{
			get
			{
				return this._patientEventTraceNumber;
			}
			set
			{
				this._patientEventTraceNumber = value;
			}
		}

		public List<AAA> RequestValidation
		{
			get
			{
				return this._requestValidation;
			}
			set
			{
				this._requestValidation = value;
			}
		}

		public UM HealthCareServicesReviewInformation
		{
			get
			{
				return this._healthCareServicesReviewInformation;
			}
			set
			{
				this._healthCareServicesReviewInformation = value;
			}
		}

		public HCR HealthCareServicesReview
		{
			get
			{
				return this._healthCareServicesReview;
			}
			set
			{
				this._healthCareServicesReview = value;
			}
		}

		public REF PreviousReviewAuthorizationNumber
		{
			get
			{
				return this._previousReviewAuthorizationNumber;
			}
			set
			{
				this._previousReviewAuthorizationNumber = value;
			}
		}

		public REF PreviousReviewAdministrativeReferenceNumber
		{
			get
			{
				return this._previousReviewAdministrativeReferenceNumber;
			}
			set
			{
				this._previousReviewAdministrativeReferenceNumber = value;
			}
		}

		public DTP AccidentDate
		{
			get
			{
				return this._accidentDate;
			}
			set
			{
				this._accidentDate = value;
			}
		}

		public DTP LastMenstrualPeriodDate
		{
			get
			{
				return this._lastMenstrualPeriodDate;
			}
			set
			{
				this._lastMenstrualPeriodDate = value;
			}
		}

		public DTP EstimatedDateOfBirth
		{
			get
			{
				return this._estimatedDateOfBirth;
			}
			set
			{
				this._estimatedDateOfBirth = value;
			}
		}

		public DTP OnsetOfCurrentSymptomsOrIllnessDate
		{
			get
			{
				return this._onsetOfCurrentSymptomsOrIllnessDate;
			}
			set
			{
				this._onsetOfCurrentSymptomsOrIllnessDate = value;
			}
		}

		public DTP EventDate
		{
			get
			{
				return this._eventDate;
			}
			set
			{
				this._eventDate = value;
			}
		}

		public DTP AdmissionDate
		{
			get
			{
				return this._admissionDate;
			}
			set
			{
				this._admissionDate = value;
			}
		}

		public DTP DischargeDate
		{
			get
			{
				return this._dischargeDate;
			}
			set
			{
				this._dischargeDate = value;
			}
		}

		public DTP CertificationIssueDate
		{
			get
			{
				return this._certificationIssueDate;
			}
			set
			{
				this._certificationIssueDate = value;
			}
		}

		public DTP CertificationExpirationDate
		{
			get
			{
				return this._certificationExpirationDate;
			}
			set
			{
				this._certificationExpirationDate = value;
			}
		}

		public DTP CertificationEffectiveDate
		{
			get
			{
				return this._certificationEffectiveDate;
			}
			set
			{
				this._certificationEffectiveDate = value;
			}
		}

		public HI PatientDiagnosis
		{
			get
			{
				return this._patientDiagnosis;
			}
			set
			{
				this._patientDiagnosis = value;
			}
		}

		public HSD HealthCareServicesDelivery
		{
			get
			{
				return this._healthCareServicesDelivery;
			}
			set
			{
				this._healthCareServicesDelivery = value;
			}
		}

		public CRC AmbulanceCertificationInformation
		{
			get
			{
				return this._ambulanceCertificationInformation;
			}
			set
			{
				this._ambulanceCertificationInformation = value;
			}
		}

		public CRC ChiropracticCertificationInformation
		{
			get
			{
				return this._chiropracticCertificationInformation;
			}
			set
			{
				this._chiropracticCertificationInformation = value;
			}
		}

		public CRC DurableMedicalEquipmentInformation
		{
			get
			{
				return this._durableMedicalEquipmentInformation;
			}
			set
			{
				this._durableMedicalEquipmentInformation = value;
			}
		}

		public CRC OxygenTherapyCertificationInformation
		{
			get
			{
				return this._oxygenTherapyCertificationInformation;
			}
			set
			{
				this._oxygenTherapyCertificationInformation = value;
			}
		}

		public CRC FunctionalLimitationsInformation
		{
			get
			{
				return this._functionalLimitationsInformation;
			}
			set
			{
				this._functionalLimitationsInformation = value;
			}
		}

		public CRC ActivitiesPermittedInformation
		{
			get
			{
				return this._activitiesPermittedInformation;
			}
			set
			{
				this._activitiesPermittedInformation = value;
			}
		}

		public CRC MentalStatusInformation
		{
			get
			{
				return this._mentalStatusInformation;
			}
			set
			{
				this._mentalStatusInformation = value;
			}
		}

		public CL1 InstitutionalClaimCode
		{
			get
			{
				return this._institutionalClaimCode;
			}
			set
			{
				this._institutionalClaimCode = value;
			}
		}

		public CR1 AmbulanceTransportInformation
		{
			get
			{
				return this._ambulanceTransportInformation;
			}
			set
			{
				this._ambulanceTransportInformation = value;
			}
		}

		public CR2 SpinalManipulationServiceInformation
		{
			get
			{
				return this._spinalManipulationServiceInformation;
			}
			set
			{
				this._spinalManipulationServiceInformation = value;
			}
		}

		public CR5 HomeOxygenTherapyInformation
		{
			get
			{
				return this._homeOxygenTherapyInformation;
			}
			set
			{
				this._homeOxygenTherapyInformation = value;
			}
		}

		public CR6 HomeHealthCareInformation
		{
			get
			{
				return this._homeHealthCareInformation;
			}
			set
			{
				this._homeHealthCareInformation = value;
			}
		}

		public List<PWK> AdditionalPatientInformation
		{
			get
			{
				return this._additionalPatientInformation;
			}
			set
			{
				this._additionalPatientInformation = value;
			}
		}

		public MSG MessageText
		{
			get
			{
				return this._messageText;
			}
			set
			{
				this._messageText = value;
			}
		}

		public DetailBase Other
		{
			get
			{
				return this._other;
			}
			set
			{
				this._other = value;
			}
		}

		public List<EntityBase> PatientEventProviderName
		{
			get
			{
				return this._patientEventProviderName;
			}
			set
			{
				this._patientEventProviderName = value;
			}
		}

		public EntityBase AdditionalPatientInformationContactName
		{
			get
			{
				return this._additionalPatientInformationContactName;
			}
			set
			{
				this._additionalPatientInformationContactName = value;
			}
		}

		public List<EntityBase> PatientEventTransportInformation
		{
			get
			{
				return this._patientEventTransportInformation;
			}
			set
			{
				this._patientEventTransportInformation = value;
			}
		}

		/// <summary>
		/// Appends each present member in this order: HL, TRN, AAA, UM, HCR, REF, DTP, HI, SV1 to
		/// TOO, HSD, CRC, CL1, CR1 to CR8, PWK, MSG, NM1, PER, then the transport entities.
		/// Reordering the blocks changes the output order. REF, DTP and CRC each get their typed
		/// fields first and then whatever Other adds for that ID. SV1, SV2, SV3, TOO, CR4, CR7 and
		/// CR8 come only from Other. Nothing is inserted between segments here, so any separators
		/// come from each segment's own ToString.
		/// </summary>
		public override string ToString()
		{
			// Starts empty rather than null, so the result is never null. Concatenating a null
			// from a member's ToString also leaves the string unchanged.
			string sSegment = string.Empty;

			// HL
			if (this._patientEventLevel != null)
				sSegment += this._patientEventLevel.ToString();

			// TRN
			if (this._patientEventTraceNumber != null)
			{
				// Trace numbers are written in list order. An empty list adds nothing, and a null
				// entry throws when its ToString is called.
				foreach (TRN trn in this._patientEventTraceNumber)
				{
					sSegment += trn.ToString();
				}
			}

			// AAA
			if (this._requestValidation != null)
			{
				// Validation entries follow TRN and precede UM, in list order.
				foreach (AAA aaa in this._requestValidation)
				{
					sSegment += aaa.ToString();
				}
			}

			// UM
			if (this._healthCareServicesReviewInformation != null)
				sSegment += this._healthCareServicesReviewInformation.ToString();

			// HCR
			if (this._healthCareServicesReview != null)
				sSegment += this._healthCareServicesReview.ToString();

			// REF - PREVIOUS REVIEW AUTHORIZATION NUMBER
			if (this._previousReviewAuthorizationNumber != null)
				sSegment += this._previousReviewAuthorizationNumber.ToString();

			// REF - PREVIOUS REVIEW ADMINISTRATIVE REF NUMBER
			if (this._previousReviewAdministrativeReferenceNumber != null)
				sSegment += this._previousReviewAdministrativeReferenceNumber.ToString();

			// REF
			if (this._other != null)
				this._other.CheckSegment("REF", ref sSegment);

			// DTP - ACCIDENT DATE
			if (this._accidentDate != null)
				sSegment += this._accidentDate.ToString();

			// DTP - LAST MENSTRUAL PERIOD DATE
			if (this._lastMenstrualPeriodDate != null)
				sSegment += this._lastMenstrualPeriodDate.ToString();

			// DTP ESTIMATED DATE OF BIRTH
			if (this._estimatedDateOfBirth != null)
				sSegment += this._estimatedDateOfBirth.ToString();

			// DTP - ONSET OF CURRENT SYMPTOMS OR ILLNESS DATE
			if (this._onsetOfCurrentSymptomsOrIllnessDate != null)
				sSegment += this._onsetOfCurrentSymptomsOrIllnessDate.ToString();

			// DTP - EVENT DATE
			if (this._eventDate != null)
				sSegment += this._eventDate.ToString();

			// DTP - ADMISSION DATE
			if (this._admissionDate != null)
				sSegment += this._admissionDate.ToString();

			// DTP - DISCHARGE DATE
			if (this._dischargeDate != null)
				sSegment += this._dischargeDate.ToString();

			// DTP - CERTIFICATION ISSUE DATE
			if (this._certificationIssueDate != null)
				sSegment += this._certificationIssueDate.ToString();

			// DTP - CERTIFICATION EXPIRATION DATE
			if (this._certificationExpirationDate != null)
				sSegment += this._certificationExpirationDate.ToString();

			// DTP - CERTIFICATION EFFECTIVE DATE
			if (this._certificationEffectiveDate != null)
				sSegment += this._certificationEffectiveDate.ToString();

			// DTP
			if (this._other != null)
				this._other.CheckSegment("DTP", ref sSegment);

			// HI
			if (this._patientDiagnosis != null)
				sSegment += this._patientDiagnosis.ToString();

			// SV1
			if (this._other != null)
				this._other.CheckSegment("SV1", ref sSegment);

			// SV2
			if (this._other != null)
				this._other.CheckSegment("SV2", ref sSegment);

			// SV3
			if (this._other != null)
				this._other.CheckSegment("SV3", ref sSegment);

			// TOO
			if (this._other != null)
				this._other.CheckSegment("TOO", ref sSegment);

			// HSD
			if (this._healthCareServicesDelivery != null)
				sSegment += this._healthCareServicesDelivery.ToString();

			// CRC - AMBULANCE CERTIFICATION INFORMATION
			if (this._ambulanceCertificationInformation != null)
				sSegment += this._ambulanceCertificationInformation.ToString();

			// CRC - CHIROPRACTIC CERTIFICATION INFORMATION
			if (this._chiropracticCertificationInformation != null)
				sSegment += this._chiropracticCertificationInformation.ToString();

			// CRC - DURABLE MEDICAL EQUIPMENT INFORMATION
			if (this._durableMedicalEquipmentInformation != null)
				sSegment += this._durableMedicalEquipmentInformation.ToString();

			// CRC - OXYGEN THERAPY CERTIFICATION INFORMATION
			if (this._oxygenTherapyCertificationInformation != null)
				sSegment += this._oxygenTherapyCertificationInformation.ToString();

			// CRC - FUNCTIONAL LIMITATIONS INFORMATION
			if (this._functionalLimitationsInformation != null)
				sSegment += this._functionalLimitationsInformation.ToString();

			// CRC - ACTIVITIES PERMITED INFORMATION
			if (this._activitiesPermittedInformation != null)
				sSegment += this._activitiesPermittedInformation.ToString();

			// CRC - MENTAL STATUS INFORMATION
			if (this._mentalStatusInformation != null)
				sSegment += this._mentalStatusInformation.ToString();

			// CRC
			if (this._other != null)
				this._other.CheckSegment("CRC", ref sSegment);

			// CL1
			if (this._institutionalClaimCode != null)
				sSegment += this._institutionalClaimCode.ToString();

			// CR1
			if (this._ambulanceTransportInformation != null)
				sSegment += this._ambulanceTransportInformation.ToString();

			// CR2
			if (this._spinalManipulationServiceInformation != null)
				sSegment += this._spinalManipulationServiceInformation.ToString();

			// CR4
			if (this._other != null)
				this._other.CheckSegment("CR4", ref sSegment);

			// CR5
			if (this._homeOxygenTherapyInformation != null)
				sSegment += this._homeOxygenTherapyInformation.ToString();

			// CR6
			if (this._homeHealthCareInformation != null)
				sSegment += this._homeHealthCareInformation.ToString();

			// CR7
			if (this._other != null)
				this._other.CheckSegment("CR7", ref sSegment);

			// CR8
			if (this._other != null)
				this._other.CheckSegment("CR8", ref sSegment);

			// PWK
			if (this._additionalPatientInformation != null)
			{
				// Attachments follow CR8 and precede MSG, in list order.
				foreach (PWK pwk in this._additionalPatientInformation)
				{
					sSegment += pwk.ToString();
				}
			}

			// MSG
			if (this._messageText != null)
				sSegment += this._messageText.ToString();

			// NM1
			if (this._patientEventProviderName != null)
			{
				// Provider names come after MSG and before the PER contact, in list order.
				foreach (EntityBase entity in this._patientEventProviderName)
				{
					sSegment += entity.ToString();
				}
			}

			// PER
			if (this._additionalPatientInformationContactName != null)
				sSegment += this._additionalPatientInformationContactName.ToString();

			// This block has no segment tag of its own. It follows PER and is always the last
			// output.
			if (this._patientEventTransportInformation != null)
			{
				foreach (EntityBase entity in this._patientEventTransportInformation)
				{
					sSegment += entity.ToString();
				}
			}

			// A new string is built on every call, reflecting the current field values.
			return sSegment;
		}
	}
}
