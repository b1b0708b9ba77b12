namespace X12Engine.BO.X12._278._005010X217
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Holds the segments of one service level. It derives from EntityBase, so an instance fits
	/// anywhere an EntityBase is expected, including the EntityBase lists of other details. Members
	/// are optional. Null fields and lists are skipped, and an object with nothing set renders as
	/// an empty string.
	/// </summary>
	[Serializable]
	public class ServiceDetail : EntityBase
	{
		// Specifies the hierarchical level of service.
		private HL _serviceLevel;
		//  Specifies the unique tracking number of the claim information as submitted in the request.
		private List<TRN> _serviceTraceNumber;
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
		// Specifies the past, current, or scheduled date of the first consultation, care start date, initial placement date, transfer date, change in status, termination, or end of care date corresponding to the services discussed in the health care services review.
		private DTP _serviceDate;
		//  Specifies the issue date of the approval.
		private DTP _certificationIssueDate;
		// Specifies the (approval) certification expiration date.
		private DTP _certificationExpirationDate;
		// Specifies the start date of the approval.
		private DTP _certificationEffectiveDate;
		/// <summary>
		/// Request for additional information. It is rendered after all DTP output and just before
		/// SV1.
		/// </summary>
		private HI _requestForAdditionalInformation;
		/// <summary>
		/// Professional service data. It is rendered between HI and SV2.
		/// </summary>
		private SV1 _professionalService;
		// Specifies institutional service data to obtain precertification, preauthorization or concurrent review determinations.
		private SV2 _institutionalService;
		// Specifies dental service data to obtain precertification, preauthorization or concurrent review determinations.
		private SV3 _dentalService;
		//  Specifies tooth information when needed or required.
		private List<TOO> _toothInformation;
		// Specifies the progress and follow-up required for the health care services and neonatal care services at the date of the report.
		private HSD _healthCareServicesDelivery;
		/// <summary>
		/// Additional service information. Entries are rendered in list order after the CR segments
		/// supplied by Other and before MSG.
		/// </summary>
		private List<PWK> _additionalServiceInformation;
		// Specifies information from a third party regarding the patient's portability benefits.
		private MSG _messageText;
		// Specifies all of the data elements that are unique to the benefit information.
		private DetailBase _other;
		// Identifies the parties involved in this event and specifies their structure and business relationship to the patient in question.
		private List<EntityBase> _serviceProviderName;
		// Identifies the entity or person to contact, the communication number and the type of communication number to be used.
		private EntityBase _additionalServiceInformationContactName;

		/// <summary>
		/// Leaves every field declared in this class null, so ToString on a new instance
		/// contributes nothing from them.
		/// </summary>
		public ServiceDetail()
		{
		}

		public HL ServiceLevel
		{
			get
			{
				return this._serviceLevel;
			}
			set
			{
				this._serviceLevel = value;
			}
		}

		public List<TRN> ServiceTraceNumber
		{
			get
			{
				return this._serviceTraceNumber;
			}
			set
			{
				this._serviceTraceNumber = value;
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


		public DTP ServiceDate
		{
			get
			{
				return this._serviceDate;
			}
			set
			{
				this._serviceDate = value;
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

		public HI RequestForAdditionalInformation
		{
			get
			{
				return this._requestForAdditionalInformation;
			}
			set
			{
				this._requestForAdditionalInformation = value;
			}
		}

		public SV1 ProfessionalService
		{
			get
			{
				return this._professionalService;
			}
			set
			{
				this._professionalService = value;
			}
		}

		public SV2 InstitutionalService
		{
			get
			{
				return this._institutionalService;
			}
			set
			{
				this._institutionalService = value;
			}
		}

		public SV3 DentalService
		{
			get
			{
				return this._dentalService;
			}
			set
			{
				this._dentalService = value;
			}
		}

		/// <summary>
		/// Returns the stored list itself, so entries added through it are included in later
		/// output.
		/// </summary>
		public List<TOO> ToothInformation
		{
			get
			{
				return this._toothInformation;
			}
			set
			{
				this._toothInformation = value;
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

		public List<PWK> AdditionalServiceInformation
		{
			get
			{
				return this._additionalServiceInformation;
			}
			set
			{
				this._additionalServiceInformation = value;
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

		public List<EntityBase> ServiceProviderName
		{
			get
			{
				return this._serviceProviderName;
			}
			set
			{
				this._serviceProviderName = value;
			}
		}

		public EntityBase AdditionalServiceInformationContactName
		{
			get
			{
				return this._additionalServiceInformationContactName;
			}
			set
			{
				this._additionalServiceInformationContactName = value;
			}
		}

		/// <summary>
		/// Writes HL, TRN, AAA, UM, HCR, REF, DTP, HI, SV1, SV2, SV3, TOO, HSD, CRC, CL1, CR1 to
		/// CR8, PWK, MSG, NM1, then PER. Here SV1, SV2, SV3 and TOO come from typed fields, while
		/// CL1, CR1, CR2, CR5 and CR6 come only from Other through CheckSegment. In
		/// PatientEventDetail those roles are reversed. Moving a member between the two classes
		/// therefore also means moving its CheckSegment call or typed block, or its output position
		/// changes.
		/// </summary>
		public override string ToString()
		{
			// Starts empty rather than null, so the result is never null.
			string sSegment = string.Empty;

			// HL
			if (this._serviceLevel != null)
				sSegment += this._serviceLevel.ToString();

			// TRN
			if (this._serviceTraceNumber != null)
			{
				// Trace numbers are written in list order. An empty list adds nothing, and a null
				// entry throws when its ToString is called.
				foreach (TRN trn in this._serviceTraceNumber)
				{
					sSegment += trn.ToString();
				}
			}

			// AAA
			if (this._requestValidation != null)
			{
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

			// DTP - SERVICE DATE
			if (this._serviceDate != null)
				sSegment += this._serviceDate.ToString();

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
			if (this._requestForAdditionalInformation != null)
				sSegment += this._requestForAdditionalInformation.ToString();

			// SV1
			if (this._professionalService != null)
				sSegment += this._professionalService.ToString();

			// SV2
			if (this._institutionalService != null)
				sSegment += this._institutionalService.ToString();

			// SV3
			if (this._dentalService != null)
				sSegment += this._dentalService.ToString();

			// TOO
			if (this._toothInformation != null)
			{
				// Tooth entries follow SV3 in list order. TOO is kept as a list, while SV1, SV2
				// and SV3 hold one value each.
				foreach (TOO too in this._toothInformation)
				{
					sSegment += too.ToString();
				}
			}

			// HSD
			if (this._healthCareServicesDelivery != null)
				sSegment += this._healthCareServicesDelivery.ToString();

			// CRC
			if (this._other != null)
				this._other.CheckSegment("CRC", ref sSegment);

			// CL1
			if (this._other != null)
				this._other.CheckSegment("CL1", ref sSegment);

			// CR1
			if (this._other != null)
				this._other.CheckSegment("CR1", ref sSegment);

			// CR2
			if (this._other != null)
				this._other.CheckSegment("CR2", ref sSegment);

			// CR4
			if (this._other != null)
				this._other.CheckSegment("CR4", ref sSegment);

			// CR5
			if (this._other != null)
				this._other.CheckSegment("CR5", ref sSegment);

			// CR6
			if (this._other != null)
				this._other.CheckSegment("CR6", ref sSegment);

			// CR7
			if (this._other != null)
				this._other.CheckSegment("CR7", ref sSegment);

			// CR8
			if (this._other != null)
				this._other.CheckSegment("CR8", ref sSegment);

			// PWK
			if (this._additionalServiceInformation != null)
			{
				foreach (PWK pwk in this._additionalServiceInformation)
				{
					sSegment += pwk.ToString();
				}
			}

			// MSG
			if (this._messageText != null)
				sSegment += this._messageText.ToString();

			// NM1
			if (this._serviceProviderName != null)
			{
				// Provider names come after MSG and before the PER contact, in list order.
				foreach (EntityBase entity in this._serviceProviderName)
				{
					sSegment += entity.ToString();
				}
			}

			// PER
			if (this._additionalServiceInformationContactName != null)
				sSegment += this._additionalServiceInformationContactName.ToString();

			return sSegment;
		}
	}
}
