using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215{
    /// <summary>
    /// Runtime serialization under [Serializable] stores private fields by name, so renaming or
    /// retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class ServiceDetail:EntityBase {
        /// <summary>
        /// Service HL Level
        /// </summary>
        private HL _serviceLevel;
        /// <summary>
        /// Service Request Tracking Number
        /// </summary>
        private System.Collections.Generic.List<TRN> _serviceTraceNumber;
        /// <summary>
        /// Service Request Validation
        /// </summary>
        private System.Collections.Generic.List<AAA> _serviceRequestValidation;
        /// <summary>
        /// Health Care Services Review
        /// </summary>
        private UM _healthCareServicesReviewInformation;
        /// <summary>
        /// HealthCare Services Review Information
        /// </summary>
        private HCR _healthCareServicesReview;
        /// <summary>
        /// (O) Previous Review Authorization Number
        /// </summary>
        private REF _previousReviewAuthorizationNumber;
        /// <summary>
        /// ((O) Previous Review Administrative Reference Number
        /// </summary>
        private REF _previousReviewAdministrativeReferenceNumber;
        /// <summary>
        /// Service Date
        /// </summary>
        private DTP _serviceDate;
        /// <summary>
        /// (O) Certification Issue Date
        /// </summary>
        private DTP _certificationIssueDate;
        /// <summary>
        /// Certification Expiration Date
        /// </summary>
        private DTP _certificationExpirationDate;
        /// <summary>
        /// Certification Effective Date
        /// </summary>
        private DTP _certificationEffectiveDate;
        /// <summary>
        /// Professional Service
        /// </summary>
        private SV1 _professionalService;
        /// <summary>
        /// Institutional Service
        /// </summary>
        private SV2 _institutionalService;
        /// <summary>
        /// Dental Service
        /// </summary>
        private SV3 _dentalService;
        /// <summary>
        /// Tooth Information
        /// </summary>
        private System.Collections.Generic.List<TOO> _toothInformation;
        /// <summary>
        /// Service Delivery
        /// </summary>
        private HSD _healthCareServicesDelivery;
        /// <summary>
        /// Message Text
        /// </summary>
        private MSG _messageText;
        /// <summary>
        /// Other
        /// </summary>
        private DetailBase _other;
        /// <summary>
        /// (REQUIRED) - Service Provider Name
        /// </summary>
        private System.Collections.Generic.List<EntityBase> _serviceProviderName;

        /// <summary>
        /// Every field starts null, and no list is created here. A caller must assign a list before
        /// adding to it.
        /// </summary>
        public ServiceDetail() {
        }
        /// <summary>
        /// Service Level HL level
        /// </summary>
        public HL ServiceLevel{
            get{return _serviceLevel;}
            set{_serviceLevel=value;}
        }
        /// <summary>
        /// This is null until a list is assigned, and ToString skips it while null.
        /// </summary>
        public System.Collections.Generic.List<TRN> ServiceTraceNumber{
            get{return _serviceTraceNumber;}
            set{_serviceTraceNumber=value;}
        }
        /// <summary>
        /// Service Request Validation
        /// </summary>
        public System.Collections.Generic.List<AAA> ServiceRequestValidation{
            get{return _serviceRequestValidation;}
            set{_serviceRequestValidation=value;}
        }
        /// <summary>
        /// Health Care Services Review
        /// </summary>
        public UM HealthCareServicesReviewInformation{
            get{return _healthCareServicesReviewInformation;}
            set{_healthCareServicesReviewInformation=value;}
        }
        /// <summary>
        /// HealthCare Services Review Information
        /// </summary>
        public HCR HealthCareServicesReview{
            get{return _healthCareServicesReview;}
            set{_healthCareServicesReview=value;}
        }
        /// <summary>
        /// (O) Previous Review Authorization Number
        /// </summary>
        public REF PreviousReviewAuthorizationNumber{
            get{return _previousReviewAuthorizationNumber;}
            set{_previousReviewAuthorizationNumber=value;}
        }
        /// <summary>
        /// ((O) Previous Review Administrative Reference Number
        /// </summary>
        public REF PreviousReviewAdministrativeReferenceNumber{
            get{return _previousReviewAdministrativeReferenceNumber;}
            set{_previousReviewAdministrativeReferenceNumber=value;}
        }
        /// <summary>
        /// Service Date
        /// </summary>
        public DTP ServiceDate{
            get{return _serviceDate;}
            set{_serviceDate=value;}
        }
        /// <summary>
        /// (O) Certification Issue Date
        /// </summary>
        public DTP CertificationIssueDate{
            get{return _certificationIssueDate;}
            set{_certificationIssueDate=value;}
        }
        /// <summary>
        /// Certification Expiration Date
        /// </summary>
        public DTP CertificationExpirationDate{
            get{return _certificationExpirationDate;}
            set{_certificationExpirationDate=value;}
        }
        /// <summary>
        /// Certification Effective Date
        /// </summary>
        public DTP CertificationEffectiveDate{
            get{return _certificationEffectiveDate;}
            set{_certificationEffectiveDate=value;}
        }
        /// <summary>
        /// Professional Service
        /// </summary>
        public SV1 ProfessionalService{
            get{return _professionalService;}
            set{_professionalService=value;}
        }
        /// <summary>
        /// Institutional Service
        /// </summary>
        public SV2 InstitutionalService{
            get{return _institutionalService;}
            set{_institutionalService=value;}
        }
        /// <summary>
        /// Dental Service
        /// </summary>
        public SV3 DentalService{
            get{return _dentalService;}
            set{_dentalService=value;}
        }
        /// <summary>
        /// Tooth Information
        /// </summary>
        public System.Collections.Generic.List<TOO> ToothInformation{
            get{return _toothInformation;}
            set{_toothInformation=value;}
        }
        /// <summary>
        /// Service Delivery
        /// </summary>
        public HSD HealthCareServicesDelivery{
            get{return _healthCareServicesDelivery;}
            set{_healthCareServicesDelivery=value;}
        }
        /// <summary>
        /// Message Text
        /// </summary>
        public MSG MessageText{
            get{return _messageText;}
            set{_messageText=value;}
        }
        /// <summary>
        /// Other
        /// </summary>
        public DetailBase Other{
            get{return _other;}
            set{_other=value;}
        }
        /// <summary>
        /// (REQUIRED) - Service Provider Name
        /// </summary>
        public System.Collections.Generic.List<EntityBase> ServiceProviderName{
            get{return _serviceProviderName;}
            set{_serviceProviderName=value;}
        }
        /// <summary>
        /// String value of the object
        /// </summary>
        /// <returns>String value of the object</returns>
        public override String ToString() {
            // Parts are appended in a fixed segment order, so the statement order is the output
            // order. Moving a line moves that segment in the output. Null fields and null lists
            // are skipped, so an all-null object yields an empty string.
            String loop = String.Empty;

            // HL goes first so the loop text opens with its level.
            if(_serviceLevel!=null)loop+=_serviceLevel.ToString();
            if(_serviceTraceNumber!=null){
                foreach(TRN l in _serviceTraceNumber) {
                    loop+=l.ToString();
                }
            }
            // AAA validations follow the trace numbers and come before UM and HCR.
            if(_serviceRequestValidation!=null){
                foreach(AAA l in _serviceRequestValidation) {
                    loop+=l.ToString();
                }
            }
            if(_healthCareServicesReviewInformation!=null)loop+=_healthCareServicesReviewInformation.ToString();
            if(_healthCareServicesReview!=null)loop+=_healthCareServicesReview.ToString();
            if(_previousReviewAuthorizationNumber!=null)loop+=_previousReviewAuthorizationNumber.ToString();
            if(_previousReviewAdministrativeReferenceNumber!=null)loop+=_previousReviewAdministrativeReferenceNumber.ToString();
            // Other is never written whole here, unlike in SubscriberDetail. It is only asked for
            // specific segment IDs at fixed points. Whatever it adds for REF lands after the typed
            // REF fields and before the service dates.
            if(_other!=null)_other.CheckSegment("REF",ref loop);
            //DTP
            if(_serviceDate!=null)loop+=_serviceDate.ToString();
            if(_certificationIssueDate!=null)loop+=_certificationIssueDate.ToString();
            if(_certificationExpirationDate!=null)loop+=_certificationExpirationDate.ToString();
            if(_certificationEffectiveDate!=null)loop+=_certificationEffectiveDate.ToString();
            // DTP and then HI from Other follow the four typed dates and precede the SV1, SV2 and
            // SV3 services.
            if(_other!=null)_other.CheckSegment("DTP",ref loop);
            if(_other!=null)_other.CheckSegment("HI",ref loop);
            if(_professionalService!=null)loop+=_professionalService.ToString();
            if(_institutionalService!=null)loop+=_institutionalService.ToString();
            if(_dentalService!=null)loop+=_dentalService.ToString();
            // Tooth entries are written in list order after the service lines.
            if(_toothInformation!=null){
                foreach(TOO l in _toothInformation) {
                    loop+=l.ToString();
                }
            }
            if(_healthCareServicesDelivery!=null)loop+=_healthCareServicesDelivery.ToString();
            // The CRC through PWK calls run between HSD and MSG, in the order listed.
            if(_other!=null)_other.CheckSegment("CRC",ref loop);
            if(_other!=null)_other.CheckSegment("CL1",ref loop);
            if(_other!=null)_other.CheckSegment("CR1",ref loop);
            if(_other!=null)_other.CheckSegment("CR2",ref loop);
            if(_other!=null)_other.CheckSegment("CR4",ref loop);
            if(_other!=null)_other.CheckSegment("CR5",ref loop);
            if(_other!=null)_other.CheckSegment("CR6",ref loop);
            if(_other!=null)_other.CheckSegment("CR7",ref loop);
            if(_other!=null)_other.CheckSegment("CR8",ref loop);
            if(_other!=null)_other.CheckSegment("PWK",ref loop);
            if(_messageText!=null)loop+=_messageText.ToString();        
            //NM1
            if(_serviceProviderName!=null){
                foreach(EntityBase l in _serviceProviderName) {
                    loop+=l.ToString();
                }
            }
            return loop;
        }
    }
}
