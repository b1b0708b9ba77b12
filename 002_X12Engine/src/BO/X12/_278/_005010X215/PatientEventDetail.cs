/*
 * Models one patient event group. It holds the HL level, trace numbers, validation responses,
 * review request and review data, two prior references, eight dates, diagnosis, delivery, claim
 * and CR details, message text, and nested provider and transport entities. Every part is a
 * nullable reference or list with plain accessors and no checks. ToString rebuilds the group's
 * text in a fixed segment order. At set positions between the named segments, it lets the Other
 * holder contribute further segment types. MessageGroup reads the review, reference and date parts
 * for validation and lookups, and builds fresh instances in UpdatePatientEventDetail.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215
{
    [Serializable]
    public class PatientEventDetail
    {
        private HL _patientEventLevel;
        /// <summary>
        /// MessageGroup.UpdatePatientEventDetail copies these through Clone into the rebuilt event,
        /// merging the lists of all old events.
        /// </summary>
        private List<TRN> _patientEventTraceNumber;
        private List<AAA> _patientEventRequestValidation;
        /// <summary>
        /// Validation requires at least one event in a message to carry this, with an accepted
        /// category and certification code. The rebuild keeps only the first one found.
        /// </summary>
        private UM _healthCareServicesReviewInformation;
        private HCR _healthCareServicesReview;
        /// <summary>
        /// GetUAK reads this and the next reference, preferring this one when both are set. The
        /// rebuild always sets this one from the supplied key and never sets the administrative
        /// one.
        /// </summary>
        private REF _previousReviewAuthorizationNumber;
        private REF _previousReviewAdministrativeReferenceNumber;
        private DTP _accidentDate;
        /// <summary>
        /// GetLookupDates passes this to the DTP helper for the from and to range. The rebuild
        /// fills it with an AAH range from the given dates.
        /// </summary>
        private DTP _eventDate;
        private DTP _admissionDate;
        private DTP _dischargeDate;
        /// <summary>
        /// GetLookupDates reads the issue date from this; the rebuild does not carry it over.
        /// </summary>
        private DTP _certificationIssueDate;
        private DTP _certificationExpirationDate;
        private DTP _certificationEffectiveDate;
        private DTP _healthCareServicesReviewRequestDate;
        private HI _patientDiagnosis;
        private HSD _healthCareServicesDelivery;
        private CL1 _institutionalClaimCode;
        private CR1 _ambulanceTransportInformation;
        private CR2 _spinalManipulationServiceInformation;
        private CR5 _homeOxygenTherapyInformation;
        private CR6 _homeHealthCareInformation;
        /// <summary>
        /// The rebuild sets this only when a non-empty services string is given.
        /// </summary>
        private MSG _messageText;
        /// <summary>
        /// ToString never writes this whole. It hands this object a tag at set points instead, so
        /// the position of each tag's text in the output is fixed by ToString, not by this object.
        /// </summary>
        private DetailBase _other;
        private List<EntityBase> _patientEventProviderName;
        private List<EntityBase> _patientEventTransportInformation;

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

        public List<AAA> PatientEventRequestValidation
        {
            get { return _patientEventRequestValidation; }
            set { _patientEventRequestValidation = value; }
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

        public DTP DischargeDate
        {
            get { return _dischargeDate; }
            set { _dischargeDate = value; }
        }

        public DTP CertificationIssueDate
        {
            get { return _certificationIssueDate; }
            set { _certificationIssueDate = value; }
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

        public List<EntityBase> PatientEventTransportInformation
        {
            get { return _patientEventTransportInformation; }
            set { _patientEventTransportInformation = value; }
        }

        /// <summary>
        /// Builds the text in a fixed order. The order is: level, trace numbers, validations, UM,
        /// HCR, the two REFs, the eight dates, diagnosis, delivery, claim and CR segments, message
        /// text, then all providers followed by all transport entities. Null parts are skipped, so
        /// an event holding only an HL yields just that segment's text.
        /// </summary>
        public override string ToString()
        {
            string rtn = string.Empty;

            if (_patientEventLevel != null)
                rtn += _patientEventLevel.ToString();
            if (_patientEventTraceNumber != null)
            {
                foreach (TRN trn in _patientEventTraceNumber)
                {
                    rtn += trn.ToString();
                }
            }
            if (_patientEventRequestValidation != null)
            {
                foreach (AAA patientEventRequestValidation in _patientEventRequestValidation)
                {
                    rtn += patientEventRequestValidation.ToString();
                }
            }
            if (_healthCareServicesReviewInformation != null)
                rtn += _healthCareServicesReviewInformation.ToString();

            if (_healthCareServicesReview != null)
                rtn += _healthCareServicesReview.ToString();
            if (_previousReviewAuthorizationNumber != null)
                rtn += _previousReviewAuthorizationNumber.ToString();
            if (_previousReviewAdministrativeReferenceNumber != null)
                rtn += _previousReviewAdministrativeReferenceNumber.ToString();
            // CheckSegment receives the text built so far by reference along with a tag. Any text
            // it adds for that tag therefore lands after the named REFs and before the dates;
            // moving these calls moves those segments.
            if (_other != null)
                _other.CheckSegment("REF", ref rtn);

            if (_accidentDate != null)
                rtn += _accidentDate.ToString();
            if (_eventDate != null)
                rtn += _eventDate.ToString();
            if (_admissionDate != null)
                rtn += _admissionDate.ToString();
            if (_dischargeDate != null)
                rtn += _dischargeDate.ToString();
            if (_certificationIssueDate != null)
                rtn += _certificationIssueDate.ToString();
            if (_certificationExpirationDate != null)
                rtn += _certificationExpirationDate.ToString();
            if (_certificationEffectiveDate != null)
                rtn += _certificationEffectiveDate.ToString();
            if (_healthCareServicesReviewRequestDate != null)
                rtn += _healthCareServicesReviewRequestDate.ToString();
            if (_other != null)
                _other.CheckSegment("DTP", ref rtn);

            if (_patientDiagnosis != null)
                rtn += _patientDiagnosis.ToString();
            // Four tags are requested in turn right after the diagnosis, each in its own call, so
            // their order here is their order in the output.
            if (_other != null)
                _other.CheckSegment("SV1", ref rtn);
            if (_other != null)
                _other.CheckSegment("SV2", ref rtn);
            if (_other != null)
                _other.CheckSegment("SV3", ref rtn);
            if (_other != null)
                _other.CheckSegment("TOO", ref rtn);

            if (_healthCareServicesDelivery != null)
                rtn += _healthCareServicesDelivery.ToString();
            // Requested between the delivery segment and the claim code, matching its position in
            // the loop's segment order.
            if (_other != null)
                _other.CheckSegment("CRC", ref rtn);
            if (_institutionalClaimCode != null)
                rtn += _institutionalClaimCode.ToString();
            if (_ambulanceTransportInformation != null)
                rtn += _ambulanceTransportInformation.ToString();
            if (_spinalManipulationServiceInformation != null)
                rtn += _spinalManipulationServiceInformation.ToString();
            if (_other != null)
                _other.CheckSegment("CR4", ref rtn);
            if (_homeOxygenTherapyInformation != null)
                rtn += _homeOxygenTherapyInformation.ToString();
            if (_homeHealthCareInformation != null)
                rtn += _homeHealthCareInformation.ToString();
            if (_other != null)
                _other.CheckSegment("CR7", ref rtn);
            if (_other != null)
                _other.CheckSegment("CR8", ref rtn);
            if (_other != null)
                _other.CheckSegment("PWK", ref rtn);
            if (_messageText != null)
                rtn += _messageText.ToString();
            
            // Entities come last, every provider before any transport entity; each writes its own
            // nested text in list order.
            if (_patientEventProviderName != null)
            {
                foreach (EntityBase entityBase in _patientEventProviderName)
                {
                    rtn += entityBase.ToString();
                }
            }
            if (_patientEventTransportInformation != null)
            {
                foreach (EntityBase entityBase in _patientEventTransportInformation)
                {
                    rtn += entityBase.ToString();
                }
            }
            return rtn;
        }
    }
}
