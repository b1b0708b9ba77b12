/*
 * Holds the segments of one 278 detail loop and writes them out as X12 text. Each property holds
 * either one segment object or a list of segments that may repeat. ToString appends every non-null
 * one in a fixed order. CheckSegment appends only the segment type named by its ID, so repeated
 * calls on the same string build the loop in any order the caller picks. Both use each segment's
 * own ToString and add nothing between segments. Only the AAA list starts non-null; the rest stay
 * null until assigned and are skipped while null.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278
{
    [Serializable()]
    public class DetailBase
    { 
        public DetailBase() 
        {
        }
        #region "=== Public Properties ==="

        /// <summary>
        /// The single HL segment is written first by ToString.
        /// </summary>
        HL _hierarchicalLevel;
        public HL HierarchicalLevel
        {
            get
            {
                return _hierarchicalLevel;
            }
            set
            {
                _hierarchicalLevel = value;
            }
        }

        /// <summary>
        /// Null by default. A null list and an empty list both add nothing to the output, and items
        /// are written in list order.
        /// </summary>
        List<TRN> _trace;
        public List<TRN> Trace
        {
            get
            {
                return _trace;
            }
            set
            {
                _trace = value;
            }
        }

        /// <summary>
        /// This is the only field with an initializer, so callers can Add AAA segments at once
        /// without creating the list. Assigning null through the setter is still handled, since
        /// both writers check for null before iterating.
        /// </summary>
        List<AAA> _requestValidation = new List<AAA>();
        public List<AAA> RequestValidation
        {
            get
            {
                return _requestValidation;
            }
            set
            {
                _requestValidation = value;
            }
        }

        /// <summary>
        /// UM and HCR are single segments, written right after the AAA list in ToString, with UM
        /// before HCR.
        /// </summary>
        UM _healthCareServicesReviewInformation;
        public UM HealthCareServicesReviewInformation
        {
            get
            {
                return _healthCareServicesReviewInformation;
            }
            set
            {
                _healthCareServicesReviewInformation = value;
            }
        }

        HCR _healthCareServicesReview;
        public HCR HealthCareServicesReview
        {
            get
            {
                return _healthCareServicesReview;
            }
            set
            {
                _healthCareServicesReview = value;
            }
        }

        /// <summary>
        /// Like the other List properties, CheckSegment("REF") and ToString emit every element, so
        /// a segment placed in the list twice is written twice.
        /// </summary>
        List<REF> _referenceInformation;
        public List<REF> ReferenceInformation
        {
            get
            {
                return _referenceInformation;
            }
            set
            {
                _referenceInformation = value;
            }
        }

        /// <summary>
        /// DTP entries follow the REF list in ToString. Each is written as is, so their order in
        /// the list is their order in the output.
        /// </summary>
        List<DTP> _dateOrTimeOrPeriod;
        public List<DTP> DateOrTimeOrPeriod
        {
            get
            {
                return _dateOrTimeOrPeriod;
            }
            set
            {
                _dateOrTimeOrPeriod = value;
            }
        }

        /// <summary>
        /// The single HI segment is written after the DTP list and before the service segments.
        /// </summary>
        HI _healthCareInformationCodes;
        public HI HealthCareInformationCodes
        {
            get
            {
                return _healthCareInformationCodes;
            }
            set
            {
                _healthCareInformationCodes = value;
            }
        }

        /// <summary>
        /// SV1, SV2 and SV3 are separate properties, and nothing here makes them exclusive. If
        /// several are set, ToString writes all of them, SV1 first.
        /// </summary>
        SV1 _professionalService;
        public SV1 ProfessionalService
        {
            get
            {
                return _professionalService;
            }
            set
            {
                _professionalService = value;
            }
        }

        SV2 _institutionalService;
        public SV2 InstitutionalService
        {
            get
            {
                return _institutionalService;
            }
            set
            {
                _institutionalService = value;
            }
        }

        SV3 _dentalService;
        public SV3 DentalService
        {
            get
            {
                return _dentalService;
            }
            set
            {
                _dentalService = value;
            }
        }

        /// <summary>
        /// In ToString the TOO list comes after the SV1/SV2/SV3 service segments.
        /// CheckSegment("TOO") lets a caller place it elsewhere.
        /// </summary>
        List<TOO> _toothIdentification;
        public List<TOO> ToothIdentification
        {
            get
            {
                return _toothIdentification;
            }
            set
            {
                _toothIdentification = value;
            }
        }

        /// <summary>
        /// A single segment, written between the TOO list and the CRC list.
        /// </summary>
        HSD _healthCareServicesDelivery;
        public HSD HealthCareServicesDelivery
        {
            get
            {
                return _healthCareServicesDelivery;
            }
            set
            {
                _healthCareServicesDelivery = value;
            }
        }

        /// <summary>
        /// This list may repeat. Every CRC in it is written in list order, after HSD.
        /// </summary>
        List<CRC> _conditionsIndicator;
        public List<CRC> ConditionsIndicator
        {
            get
            {
                return _conditionsIndicator;
            }
            set
            {
                _conditionsIndicator = value;
            }
        }

        /// <summary>
        /// The single CL1 segment is written just before the CR certification segments.
        /// </summary>
        CL1 _claimCodes;
        public CL1 ClaimCodes
        {
            get
            {
                return _claimCodes;
            }
            set
            {
                _claimCodes = value;
            }
        }
 
        /// <summary>
        /// Each certification segment (CR1, CR2, and CR4 to CR8) is a single optional instance.
        /// None is required, and any combination may be set.
        /// </summary>
        CR1 _ambulanceCertification;
        public CR1 AmbulanceCertification
        {
            get
            {
                return _ambulanceCertification;
            }
            set
            {
                _ambulanceCertification = value;
            }
        }

        CR2 _chiropracticCertification;
        public CR2 ChiropracticCertification
        {
            get
            {
                return _chiropracticCertification;
            }
            set
            {
                _chiropracticCertification = value;
            }
        }

        CR4 _enteralOrParenteralTherapyCertification;
        public CR4 EnteralOrParenteralTherapyCertification
        {
            get
            {
                return _enteralOrParenteralTherapyCertification;
            }
            set
            {
                _enteralOrParenteralTherapyCertification = value;
            }
        }

        CR5 _oxygenTherapyCertification;
        public CR5 OxygenTherapyCertification
        {
            get
            {
                return _oxygenTherapyCertification;
            }
            set
            {
                _oxygenTherapyCertification = value;
            }
        }

        CR6 _homeHealthCareCertification;
        public CR6 HomeHealthCareCertification
        {
            get
            {
                return _homeHealthCareCertification;
            }
            set
            {
                _homeHealthCareCertification = value;
            }
        }

        CR7 _homeHealthTreatmentPlanCertification;
        public CR7 HomeHealthTreatmentPlanCertification
        {
            get
            {
                return _homeHealthTreatmentPlanCertification;
            }
            set
            {
                _homeHealthTreatmentPlanCertification = value;
            }
        }

        CR8 _pacemakerCertification;
        public CR8 PacemakerCertification
        {
            get
            {
                return _pacemakerCertification;
            }
            set
            {
                _pacemakerCertification = value;
            }
        }

        /// <summary>
        /// This list may repeat. Each PWK is written in list order, just before MSG.
        /// </summary>
        List<PWK> _paperwork;
        public List<PWK> Paperwork
        {
            get
            {
                return _paperwork;
            }
            set
            {
                _paperwork = value;
            }
        }

        /// <summary>
        /// MSG comes last in ToString's order, after the PWK list.
        /// </summary>
        MSG _messageText;
        public MSG MessageText
        {
            get
            {
                return _messageText;
            }
            set
            {
                _messageText = value;
            }
        }
        #endregion
        /// <summary>
        /// Appends one segment type, chosen by segmentId, to strReturn. It leaves strReturn
        /// unchanged when that property is null or its list is empty. The string is passed by ref
        /// and only ever appended to. Calling "HL", then "TRN", then "REF" on the same variable
        /// builds those groups in that order, and calling the same ID twice writes the segments
        /// twice.
        /// </summary>
        public void CheckSegment(string segmentId, ref string strReturn)
        {
            switch (segmentId)
            {
                // HL has one instance, so at most one segment is added here. The list cases below
                // add one segment per element.
                case "HL":
                    if (_hierarchicalLevel != null)
                        strReturn += _hierarchicalLevel.ToString();
                    break;
                case "TRN":
                    if (_trace != null)
                    {
                        foreach (TRN objTRN in _trace)
                        {
                            strReturn += objTRN.ToString();
                        }
                    }
                    break;
                case "AAA":
                    // _requestValidation starts as an empty list, so this check passes unless a
                    // caller has set it to null. An empty list still adds nothing.
                    if (_requestValidation != null)
                    {
                        foreach (AAA objAAA in _requestValidation)
                        {
                            strReturn += objAAA.ToString();
                        }
                    }
                    break;
                case "UM":
                    if (_healthCareServicesReviewInformation != null)
                        strReturn += _healthCareServicesReviewInformation.ToString();
                    break;
                case "HCR":
                    if (_healthCareServicesReview != null)
                        strReturn += _healthCareServicesReview.ToString();
                    break;
                case "REF":
                    if (_referenceInformation != null)
                    {
                        foreach (REF objREF in _referenceInformation)
                        {
                            strReturn += objREF.ToString();
                        }
                    }
                    break;
                case "DTP":
                    if (_dateOrTimeOrPeriod != null)
                    {
                        foreach (DTP objDTP in _dateOrTimeOrPeriod)
                        {
                            strReturn += objDTP.ToString();
                        }
                    }
                    break;
                case "HI":
                    if (_healthCareInformationCodes != null)
                        strReturn += _healthCareInformationCodes.ToString();
                    break;
                case "SV1":
                    if (_professionalService != null)
                        strReturn += _professionalService.ToString();
                    break;
                case "SV2":
                    if (_institutionalService != null)
                        strReturn += _institutionalService.ToString();
                    break;
                case "SV3":
                    if (_dentalService != null)
                        strReturn += _dentalService.ToString();
                    break;
                case "TOO":
                    if (_toothIdentification != null)
                    {
                        foreach (TOO objTOO in _toothIdentification)
                        {
                            strReturn += objTOO.ToString();
                        }
                    }
                    break;
                case "HSD":
                    if (_healthCareServicesDelivery != null)
                        strReturn += _healthCareServicesDelivery.ToString();
                    break;
                case "CRC":
                    if (_conditionsIndicator != null)
                    {
                        foreach (CRC objCRC in _conditionsIndicator)
                        {
                            strReturn += objCRC.ToString();
                        }
                    }
                    break;
                case "CL1":
                    if (_claimCodes != null)
                        strReturn += _claimCodes.ToString();
                    break;
                case "CR1":
                    if (_ambulanceCertification != null)
                        strReturn += _ambulanceCertification.ToString();
                    break;
                case "CR2":
                    if (_chiropracticCertification != null)
                        strReturn += _chiropracticCertification.ToString();
                    break;
                case "CR4":
                    if (_enteralOrParenteralTherapyCertification != null)
                        strReturn += _enteralOrParenteralTherapyCertification.ToString();
                    break;
                case "CR5":
                    if (_oxygenTherapyCertification != null)
                        strReturn += _oxygenTherapyCertification.ToString();
                    break;
                case "CR6":
                    if (_homeHealthCareCertification != null)
                        strReturn += _homeHealthCareCertification.ToString();
                    break;
                case "CR7":
                    if (_homeHealthTreatmentPlanCertification != null)
                        strReturn += _homeHealthTreatmentPlanCertification.ToString();
                    break;
                case "CR8":
                    if (_pacemakerCertification != null)
                        strReturn += _pacemakerCertification.ToString();
                    break;
                case "PWK":
                    if (_paperwork != null)
                    {
                        foreach (PWK objPWK in _paperwork)
                        {
                            strReturn += objPWK.ToString();
                        }
                    }
                    break;
                // There is no default branch. Any ID not listed here, such as "CR3" or a
                // lower-case "hl", leaves strReturn untouched instead of raising an error, because
                // the switch compares strings exactly.
                case "MSG":
                    if (_messageText != null)
                        strReturn += _messageText.ToString();
                    break;

               
            }
        }
        
        /// <summary>
        /// Builds the whole loop in one pass, with the same per-segment rules as CheckSegment, in
        /// this fixed order: HL, TRN, AAA, UM, HCR, REF, DTP, HI, SV1, SV2, SV3, TOO, HSD, CRC,
        /// CL1, CR1, CR2, CR4, CR5, CR6, CR7, CR8, PWK, MSG. The result equals calling CheckSegment
        /// once with each of those IDs, in that order, on an empty string. With nothing set the
        /// result is the empty string.
        /// </summary>
        public override string ToString()
        {
            // Starts empty instead of with a tag, because the loop has no segment of its own, only
            // the segments it holds.
            string strReturn = string.Empty;

            if (_hierarchicalLevel != null)
                strReturn += _hierarchicalLevel.ToString();

            // Each list is written in its stored order; there is no sorting or de-duplication
            // here.
            if (_trace != null)
            {
                foreach (TRN objTRN in _trace)
                {
                    strReturn += objTRN.ToString();
                }
            }

            // The AAA list has no cap here, unlike EntityBase.ToString, which stops after nine AAA
            // segments.
            if (_requestValidation != null)
            {
                foreach (AAA objAAA in _requestValidation)
                {
                    strReturn += objAAA.ToString();
                }
            }

            if (_healthCareServicesReviewInformation != null)
                strReturn += _healthCareServicesReviewInformation.ToString();

            if (_healthCareServicesReview != null)
                strReturn += _healthCareServicesReview.ToString();

            if (_referenceInformation != null)
            {
                foreach (REF objREF in _referenceInformation)
                {
                    strReturn += objREF.ToString();
                }
            }

            if (_dateOrTimeOrPeriod != null)
            {
                foreach (DTP objDTP in _dateOrTimeOrPeriod)
                {
                    strReturn += objDTP.ToString();
                }
            }

            if (_healthCareInformationCodes != null)
                strReturn += _healthCareInformationCodes.ToString();

            if (_professionalService != null)
                strReturn += _professionalService.ToString();

            if (_institutionalService != null)
                strReturn += _institutionalService.ToString();

            if (_dentalService != null)
                strReturn += _dentalService.ToString();

            if (_toothIdentification != null)
            {
                foreach (TOO objTOO in _toothIdentification)
                {
                    strReturn += objTOO.ToString();
                }
            }

            if (_healthCareServicesDelivery != null)
                strReturn += _healthCareServicesDelivery.ToString();

            if (_conditionsIndicator != null)
            {
                foreach (CRC objCRC in _conditionsIndicator)
                {
                    strReturn += objCRC.ToString();
                }
            }

            if (_claimCodes != null)
                strReturn += _claimCodes.ToString();

            // Written in ascending CR number order after CL1; there is no CR3 slot.
            if (_ambulanceCertification != null)
                strReturn += _ambulanceCertification.ToString();

            if (_chiropracticCertification != null)
                strReturn += _chiropracticCertification.ToString();

            if (_enteralOrParenteralTherapyCertification != null)
                strReturn += _enteralOrParenteralTherapyCertification.ToString();

            if (_oxygenTherapyCertification != null)
                strReturn += _oxygenTherapyCertification.ToString();

            if (_homeHealthCareCertification != null)
                strReturn += _homeHealthCareCertification.ToString();

            if (_homeHealthTreatmentPlanCertification != null)
                strReturn += _homeHealthTreatmentPlanCertification.ToString();

            if (_pacemakerCertification != null)
                strReturn += _pacemakerCertification.ToString();

            if (_paperwork != null)
            {
                foreach (PWK objPWK in _paperwork)
                {
                    strReturn += objPWK.ToString();
                }
            }

            if (_messageText != null)
                strReturn += _messageText.ToString();
                        
            // Unlike BHT, SE and ST, nothing is passed to Utils.TerminateSegment here. The text is
            // the plain concatenation of the segments' own ToString results.
            return strReturn;

        }

    }
}
