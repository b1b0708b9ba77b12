/*
 * Models one service-level loop of a 278 transaction and renders it as segment text. Callers fill
 * the properties with segment objects, then ToString joins them in a fixed order: HL, TRN, at most
 * nine AAA, review and reference segments, dates, HI, service lines, tooth and delivery data,
 * attachments, message, then each provider name loop and the contact name. Between these groups
 * the Other detail receives the accumulated text through CheckSegment with a segment tag. Whether
 * the NT reference appears also depends on the static AAAManager.AuthorizationCount.
 */
using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278;
using X12Engine;

namespace X12Engine.BO.X12._278.XModel
{
    /// <summary>
    /// Derives from EntityBase, so inherited members such as RequestValidation and EntityString are
    /// available, but this ToString renders only the fields declared here plus the optional NT
    /// reference.
    /// </summary>
    [Serializable]
    public class ServiceDetail : EntityBase
    {

        public ServiceDetail() { }

        private HL _serviceLevel;
        public HL ServiceLevel
        {
            get { return _serviceLevel; }
            set { _serviceLevel = value; }
        }

        /// <summary>
        /// Left null until assigned; ToString skips a null list, so no TRN is written in that case.
        /// </summary>
        private List<TRN> _serviceTraceNumber;
        public List<TRN> ServiceTraceNumber
        {
            get { return _serviceTraceNumber; }
            set { _serviceTraceNumber = value; }
        }

        /// <summary>
        /// Starts as an empty list rather than null, unlike the other lists here; ToString writes
        /// at most its first nine entries.
        /// </summary>
        private List<AAA> _serviceRequestValidation = new List<AAA>();
        public List<AAA> ServiceRequestValidation
        {
            get { return _serviceRequestValidation; }
            set { _serviceRequestValidation = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private UM _healthCareServicesReviewInformation;
        public UM HealthCareServicesReviewInformation
        {
            get { return _healthCareServicesReviewInformation; }
            set { _healthCareServicesReviewInformation = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private HCR _healthCareServicesReview;
        public HCR HealthCareServicesReview
        {
            get { return _healthCareServicesReview; }
            set { _healthCareServicesReview = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private REF _previousReviewAuthorizationNumber;
        public REF PreviousReviewAuthorizationNumber
        {
            get { return _previousReviewAuthorizationNumber; }
            set { _previousReviewAuthorizationNumber = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private REF _previousReviewAdministrativeReferenceNumber;
        public REF PreviousReviewAdministrativeReferenceNumber
        {
            get { return _previousReviewAdministrativeReferenceNumber; }
            set { _previousReviewAdministrativeReferenceNumber = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private DTP _serviceDate;
        public DTP ServiceDate
        {
            get { return _serviceDate; }
            set { _serviceDate = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private DTP _certificationIssueDate;
        public DTP CertificationIssueDate
        {
            get { return _certificationIssueDate; }
            set { _certificationIssueDate = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private DTP _certificationExpirationDate;
        public DTP CertificationExpirationDate
        {
            get { return _certificationExpirationDate; }
            set { _certificationExpirationDate = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private DTP _certificationEffectiveDate;
        public DTP CertificationEffectiveDate
        {
            get { return _certificationEffectiveDate; }
            set { _certificationEffectiveDate = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private HI _requestForAdditionalInformation;
        public HI RequestForAdditionalInformation
        {
            get { return _requestForAdditionalInformation; }
            set { _requestForAdditionalInformation = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private SV1 _professionalService;
        public SV1 ProfessionalService
        {
            get { return _professionalService; }
            set { _professionalService = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private SV2 _institutionalService;
        public SV2 InstitutionalService
        {
            get { return _institutionalService; }
            set { _institutionalService = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private SV3 _dentalService;
        public SV3 DentalService
        {
            get { return _dentalService; }
            set { _dentalService = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private List<TOO> _toothInformation;
        public List<TOO> ToothInformation
        {
            get { return _toothInformation; }
            set { _toothInformation = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private HSD _healthCareServicesDelivery;
        public HSD HealthCareServicesDelivery
        {
            get { return _healthCareServicesDelivery; }
            set { _healthCareServicesDelivery = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private List<PWK> _additionalServiceInformation;
        public List<PWK> AdditionalServiceInformation
        {
            get { return _additionalServiceInformation; }
            set { _additionalServiceInformation = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private MSG _messageText;
        public MSG MessageText
        {
            get { return _messageText; }
            set { _messageText = value; }
        }

        /// <summary>
        /// Holds extra segments that ToString places at fixed points by calling CheckSegment with a
        /// tag such as REF, DTP, HI, CRC, CL1, the CR segments and PWK.
        /// </summary>
        private DetailBase _other;
        public DetailBase Other
        {
            get { return _other; }
            set { _other = value; }
        }
        
        /// <summary>
        /// Situational
        /// </summary>
        private List<EntityBase> _serviceProviderName;
        /// <summary>
        /// Each entry is rendered as its own name loop with the tag SS and that entry's own
        /// RequestValidation list, in list order.
        /// </summary>
        public List<EntityBase> ServiceProviderName
        {
            get { return _serviceProviderName; }
            set { _serviceProviderName = value; }
        }

        /// <summary>
        /// Situational
        /// </summary>
        private EntityBase _additionalServiceInformationContactName;
        public EntityBase AdditionalServiceInformationContactName
        {
            get { return _additionalServiceInformationContactName; }
            set { _additionalServiceInformationContactName = value; }
        }

        /// <summary>
        /// Builds the loop text by appending each present segment's ToString; null fields are
        /// skipped, so an unfilled instance yields an empty string unless the NT reference applies.
        /// The order of the appends is the segment order of the output, so moving a block reorders
        /// the transaction.
        /// </summary>
        public override string ToString()
        {
            string Data = String.Empty;

            if (_serviceLevel != null)
                Data += _serviceLevel.ToString();

            if (_serviceTraceNumber != null)
            {

                foreach (TRN TRN in _serviceTraceNumber)
                {
                    Data += TRN.ToString();
                }

            }

            if (_serviceRequestValidation != null)
            {
                // Counts entries so the loop stops before the tenth: with 12 AAA entries, Iterator
                // reaches 10 on the tenth and breaks, so entries 1 to 9 are written.
                Int16 Iterator = 0;
                foreach (AAA AAA in _serviceRequestValidation)
                {
                    Iterator++;
                    if (Iterator > 9)
                    {
                        break;
                    }
                    Data += AAA.ToString();
                }

                
                
            }

            if (_healthCareServicesReviewInformation != null)
                Data += _healthCareServicesReviewInformation.ToString();

            if (_healthCareServicesReview != null)
                Data += _healthCareServicesReview.ToString();

            if (_previousReviewAuthorizationNumber != null)
                Data += _previousReviewAuthorizationNumber.ToString();

            // The two branches are exclusive: a supplied administrative reference number always
            // wins, and the NT fallback is considered only when none is set.
            if (_previousReviewAdministrativeReferenceNumber != null)
                Data += _previousReviewAdministrativeReferenceNumber.ToString();
            else if (AAAManager.AuthorizationCount == 0)
            {
                // When no administrative reference is set and the shared
                // AAAManager.AuthorizationCount is zero, a REF with qualifier NT and an empty
                // identification is written in its place. The count is static state set elsewhere,
                // so its value at the moment ToString runs decides the output.
                REF REF = new REF();
                REF.ReferenceIdentificationQualifier = new IDENTIFIER("NT");
                REF.ReferenceIdentification = "";

                Data += REF.ToString();
            }

            // CheckSegment receives Data by reference, so it can change the accumulated text;
            // calling it here, after the REF group, lets Other contribute at this position.
            if (_other != null)
                _other.CheckSegment("REF", ref Data);

            if (_serviceDate != null)
                Data += _serviceDate.ToString();

            if (_certificationIssueDate != null)
                Data += _certificationIssueDate.ToString();

            if (_certificationExpirationDate != null)
                Data += _certificationExpirationDate.ToString();

            if (_certificationEffectiveDate != null)
                Data += _certificationEffectiveDate.ToString();

            // Same hand-off for DTP, placed after the four date segments of this loop.
            if (_other != null)
                _other.CheckSegment("DTP", ref Data);

            if (_requestForAdditionalInformation != null)
                Data += _requestForAdditionalInformation.ToString();

            if (_other != null)
                _other.CheckSegment("HI", ref Data);

            if (_professionalService != null)
                Data += _professionalService.ToString();

            if (_institutionalService != null)
                Data += _institutionalService.ToString();

            if (_dentalService != null)
                Data += _dentalService.ToString();

            if (_toothInformation != null)
            {
                foreach (TOO TOO in _toothInformation)
                {
                    Data += TOO.ToString();
                }
            }

            if (_healthCareServicesDelivery != null)
                Data += _healthCareServicesDelivery.ToString();

            // Apart from PWK, the tags CRC through CR8 have no field of their own in this class,
            // so they reach the output only through Other, in this fixed sequence after the HSD
            // segment.
            if (_other != null)
                _other.CheckSegment("CRC", ref Data);

            if (_other != null)
                _other.CheckSegment("CL1", ref Data);

            if (_other != null)
                _other.CheckSegment("CR1", ref Data);

            if (_other != null)
                _other.CheckSegment("CR2", ref Data);

            if (_other != null)
                _other.CheckSegment("CR4", ref Data);

            if (_other != null)
                _other.CheckSegment("CR5", ref Data);

            if (_other != null)
                _other.CheckSegment("CR6", ref Data);

            // PWK from Other is placed between CR6 and CR7, ahead of this class's own PWK list,
            // which follows after CR8.
            if (_other != null)
                _other.CheckSegment("PWK", ref Data);

            if (_other != null)
                _other.CheckSegment("CR7", ref Data);

            if (_other != null)
                _other.CheckSegment("CR8", ref Data);

            if (_additionalServiceInformation != null)
            {
                foreach (PWK PWK in _additionalServiceInformation)
                {
                    Data += PWK.ToString();
                }
            }

            if (_messageText != null)
                Data += _messageText.ToString();

            // Provider loops come after the MSG segment and before the contact name; none are
            // written when the list is null.
            if (_serviceProviderName != null)
            {
                foreach (EntityBase ServiceProvider in _serviceProviderName)
                {
                    Data += ServiceProvider.EntityString("SS", ServiceProvider.RequestValidation);
                }

            }

            // The contact name is rendered with its own ToString, not EntityString, so unlike the
            // provider entries no loop tag or AAA list is passed.
            if (_additionalServiceInformationContactName != null)
                Data += _additionalServiceInformationContactName.ToString();


            return Data;
        }
    }
}
