/*
 * Parses individual X12 278 segments into their object models. Each manager splits one segment
 * string on Settings.Data_Element_Separator, treats element 0 as the segment ID and maps the later
 * elements by position into a new model object. PRV, DMG and INS check coded values through
 * Code.Validate and append AAA entries to a list the caller owns and passes by ref. The ISA, GS,
 * GE and IEA parsers catch exceptions, flag the shared MessageBase and return null.
 * DetailBaseManager and EntityBaseManager take one segment per call, dispatch on its ID and
 * accumulate results into the same object across calls, and ValidN3N4 checks address rules once N3
 * and N4 are parsed.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278.IdentifierCodes;

namespace X12Engine.BLL.X12._278
{
    public static class PRVManager
    {
        /// <summary>
        /// Fills a PRV from one segment and returns it even when checks fail, so callers must read
        /// requestValidation rather than expect a null result. Each failed check appends one AAA,
        /// so a single segment can add several entries. Elements by position: 1 provider code, 2
        /// qualifier, 3 identifier, 4 state, 5 specialty, 6 organization code.
        /// </summary>
        public static PRV Parse(string segment, ref List<AAA> requestValidation)
        {
            PRV returnData = new PRV();
            // Element 0 is the segment ID, so a segment holding an ID and three values splits into
            // four entries and the first data value sits at index 1. Each Length > n test below
            // keeps a short segment from throwing.
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                if (dataElements.Length > 1) returnData.ProviderCode = new IDENTIFIER(dataElements[1]);
                // Validation runs whether or not element 1 was present, so a short segment is
                // judged on whatever default ProviderCode holds.
                if (!Code.Validate("ProviderCode", returnData.ProviderCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PRVManager - Invalid ProviderCode=" + returnData.ProviderCode + "\r\nSegment=" + segment));
                }

                if (dataElements.Length > 2) returnData.ReferenceIdentificationQualifier = new IDENTIFIER(dataElements[2]);
                if (!Code.Validate("ReferenceIdentificationQualifier", returnData.ReferenceIdentificationQualifier))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PRVManager - Invalid ReferenceIdentificationQualifier=" + returnData.ReferenceIdentificationQualifier + "\r\nSegment=" + segment));
                }
                if (dataElements.Length > 3) returnData.ReferenceIdentification = dataElements[3];
                // IsNullOrEmpty covers both a missing element 3 and an empty one between two
                // separators, so either case adds one required-field entry.
                if (string.IsNullOrEmpty(returnData.ReferenceIdentification))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PRVManager - ReferenceIdentification is required" + "\r\nSegment=" + segment));
                }
                // State and specialty are stored without any check.
                if (dataElements.Length > 4) returnData.StateOrProvinceCode = new IDENTIFIER(dataElements[4]);
                if (dataElements.Length > 5) returnData.ProviderSpecialtyInformation = new PROVIDER_SPECIALTY_INFORMATION(dataElements[5]);
                // This element is optional. It is validated only when present and non-empty,
                // unlike elements 1 and 2, which are checked unconditionally.
                if (dataElements.Length > 6 && !string.IsNullOrEmpty(dataElements[6]))
                {
                    returnData.ProviderOrganizationCode = new IDENTIFIER(dataElements[6]);
                    if (!Code.Validate("ProviderOrganizationCode", returnData.ProviderOrganizationCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PRVManager - Invalid ProviderOrganizationCode=" + returnData.ProviderOrganizationCode + "\r\nSegment=" + segment));
                    }
                }
            }
            return returnData;
        }
    }

    public static class DMGManager
    {
        /// <summary>
        /// Fills a DMG from one segment. Elements 1 and 2 are checked as required, elements 3, 4,
        /// 6, 7, 8 and 10 are validated only when present and non-empty, and elements 5, 9 and 11
        /// are stored without checks.
        /// </summary>
        public static DMG Parse(string segment, ref List<AAA> requestValidation)
        {
            DMG returnData = new DMG();
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                if (dataElements.Length > 1) returnData.DateTimePeriodFormatQualifier = new IDENTIFIER(dataElements[1]);
                if (!Code.Validate("DateTimePeriodFormatQualifier", returnData.DateTimePeriodFormatQualifier))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - Invalid DateTimePeriodFormatQualifier=" + returnData.DateTimePeriodFormatQualifier + "\r\nSegment=" + segment));
                }
                if (dataElements.Length > 2) returnData.DateTimePeriod = dataElements[2];
                // A DMG with only an ID and a qualifier leaves DateTimePeriod unset and so adds
                // this required-field entry.
                if (string.IsNullOrEmpty(returnData.DateTimePeriod))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - DateTimePeriod is required" + "\r\nSegment=" + segment));
                }
                if (dataElements.Length > 3 && !string.IsNullOrEmpty(dataElements[3]))
                {
                    returnData.GenderCode = new IDENTIFIER(dataElements[3]);
                    if (!Code.Validate("GenderCode", returnData.GenderCode))
                    {
                        // A gender failure passes "66" as the second GetAAA argument, where every
                        // other DMG check passes "15".
                        requestValidation.Add(AAAManager.GetAAA("N", "66", "C", "CommonManager.DMGManager - Invalid GenderCode([3] {F,M,U})=" + returnData.GenderCode + "\r\nSegment=" + segment));
                    }
                }
                if (dataElements.Length > 4 && !string.IsNullOrEmpty(dataElements[4]))
                {
                    returnData.MaritalStatusCode = new IDENTIFIER(dataElements[4]);
                    if (!Code.Validate("MaritalStatusCode", returnData.MaritalStatusCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - Invalid MaritalStatusCode=" + returnData.MaritalStatusCode + "\r\nSegment=" + segment));
                    }
                }
                if (dataElements.Length > 5) returnData.CompositeRaceOrEthnicityInformation = new COMPOSITE_RACE_OR_ETHNICITY_INFORMATION(dataElements[5]);
                if (dataElements.Length > 6 && !string.IsNullOrEmpty(dataElements[6]))
                {
                    returnData.CitizenshipStatusCode = new IDENTIFIER(dataElements[6]);
                    if (!Code.Validate("CitizenshipStatusCode", returnData.CitizenshipStatusCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - Invalid CitizenshipStatusCode=" + returnData.CitizenshipStatusCode + "\r\nSegment=" + segment));
                    }
                }
                if (dataElements.Length > 7 && !string.IsNullOrEmpty(dataElements[7]))
                {
                    returnData.CountryCode = new IDENTIFIER(dataElements[7]);
                    if (!Code.Validate("CountryCode", returnData.CountryCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - Invalid CountryCode=" + returnData.CountryCode + "\r\nSegment=" + segment));
                    }
                }
                if (dataElements.Length > 8 && !string.IsNullOrEmpty(dataElements[8]))
                {
                    returnData.BasisOfVerificationCode = new IDENTIFIER(dataElements[8]);
                    if (!Code.Validate("BasisOfVerificationCode", returnData.BasisOfVerificationCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - Invalid BasisOfVerificationCode=" + returnData.BasisOfVerificationCode + "\r\nSegment=" + segment));
                    }
                }
                // Quantity goes through Utils.ParseDecimal and adds no validation entry. How an
                // empty or non-numeric element is treated depends on that helper.
                if (dataElements.Length > 9) returnData.Quantity = Utils.ParseDecimal(dataElements[9]);
                if (dataElements.Length > 10 && !string.IsNullOrEmpty(dataElements[10]))
                {
                    returnData.CodeListQualifierCode = new IDENTIFIER(dataElements[10]);
                    if (!Code.Validate("CodeListQualifierCode", returnData.CodeListQualifierCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.DMGManager - Invalid CodeListQualifierCode=" + returnData.CodeListQualifierCode + "\r\nSegment=" + segment));
                    }
                }
                if (dataElements.Length > 11) returnData.IndustryCode = dataElements[11];
            }
            return returnData;
        }
    }

    public static class INSManager
    {
        /// <summary>
        /// Fills an INS from one segment. Only elements 1, 2 and 8 are validated, and each is
        /// checked even when absent; the rest are stored as found.
        /// </summary>
        public static INS Parse(string segment, ref List<AAA> requestValidation)
        {
            INS returnData = new INS();
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                if (dataElements.Length > 1) returnData.YesNoConditionOrResponseCode1 = new IDENTIFIER(dataElements[1]);
                // The code list name passed here has no trailing digit. Element 10 fills
                // YesNoConditionOrResponseCode2 but is not validated against any list.
                if (!Code.Validate("YesNoConditionOrResponseCode", returnData.YesNoConditionOrResponseCode1))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.INSManager - Invalid YesNoConditionOrResponseCode1=" + returnData.YesNoConditionOrResponseCode1 + "\r\nSegment=" + segment));
                }
                if (dataElements.Length > 2) returnData.IndividualRelationshipCode = new IDENTIFIER(dataElements[2]);
                if (!Code.Validate("IndividualRelationshipCode", returnData.IndividualRelationshipCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.INSManager - Invalid IndividualRelationshipCode=" + returnData.IndividualRelationshipCode + "\r\nSegment=" + segment));
                }
                if (dataElements.Length > 3) returnData.MaintenanceTypeCode = new IDENTIFIER(dataElements[3]);
                if (dataElements.Length > 4) returnData.MaintenanceReasonCode = new IDENTIFIER(dataElements[4]);
                if (dataElements.Length > 5) returnData.BenefitStatusCode = new IDENTIFIER(dataElements[5]);
                if (dataElements.Length > 6) returnData.MedicareStatusCode = new MEDICARE_STATUS_CODE(dataElements[6]);
                if (dataElements.Length > 7) returnData.ConsolidatedOmnibusBudgetReconciliationActQualifying = new IDENTIFIER(dataElements[7]);
                if (dataElements.Length > 8) returnData.EmploymentStatusCode = new IDENTIFIER(dataElements[8]);
                if (!Code.Validate("EmploymentStatusCode", returnData.EmploymentStatusCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.INSManager - Invalid EmploymentStatusCode([8] {AO,AU,DI,PV,RU})=" + returnData.EmploymentStatusCode + "\r\nSegment=" + segment));
                }
                if (dataElements.Length > 9) returnData.StudentStatusCode = new IDENTIFIER(dataElements[9]);
                if (dataElements.Length > 10) returnData.YesNoConditionOrResponseCode2 = new IDENTIFIER(dataElements[10]);
                if (dataElements.Length > 11) returnData.DateTimePeriodFormatQualifier = new IDENTIFIER(dataElements[11]);
                if (dataElements.Length > 12) returnData.DateTimePeriod = dataElements[12];
                if (dataElements.Length > 13) returnData.ConfidentialityCode = new IDENTIFIER(dataElements[13]);
                if (dataElements.Length > 14) returnData.CityName = dataElements[14];
                if (dataElements.Length > 15) returnData.StateOrProvinceCode = new IDENTIFIER(dataElements[15]);
                if (dataElements.Length > 16) returnData.ContryCode = new IDENTIFIER(dataElements[16]);
                // Element 17 goes through Utils.ParseInt and is the last position read, so any
                // further elements are ignored.
                if (dataElements.Length > 17) returnData.Number = Utils.ParseInt(dataElements[17]);
            }
            return returnData;
        }
    }

    public static class ISAManager
    {
        /// <summary>
        /// Reads the fixed interchange header by direct index, with no length checks. A segment
        /// with fewer than 17 entries throws IndexOutOfRangeException, which the catch turns into
        /// ErrorFound, an appended message and a null return, so callers must test for null.
        /// Problems here go to messageBase, not to an AAA list.
        /// </summary>
        public static ISA Parse(string segment, ref MessageBase messageBase)
        {
            try
            {
                ISA returnData = new ISA();
                //Set Element Data
                string[] dataElements = segment.Split(Settings.Data_Element_Separator);
                if (dataElements != null)
                {
                    returnData.AuthorizationInformationQualifier = new IDENTIFIER(dataElements[1]);
                    returnData.AuthorizationInformation = dataElements[2];
                    returnData.SecurityInformationQualifier = new IDENTIFIER(dataElements[3]);
                    returnData.SecurityInformation = dataElements[4];
                    returnData.InterchangeSenderIdQualifier = new IDENTIFIER(dataElements[5]);
                    returnData.InterchangeSenderId = dataElements[6];
                    returnData.InterchangeReceiverIdQualifier = new IDENTIFIER(dataElements[7]);
                    returnData.InterchangeReceiverId = dataElements[8];
                    // Date and time are joined with a space and parsed as one value against
                    // "yyMMdd HHmm", so element 9 must be six digits and element 10 four. The raw
                    // strings are kept alongside.
                    returnData.InterchangeDate = Utils.ParseDate(dataElements[9] + " " + dataElements[10], "yyMMdd HHmm");
                    returnData.InterchangeDateString = dataElements[9];
                    // The time is parsed with the already parsed interchange date as its base, so
                    // InterchangeDate must be set before this line.
                    returnData.InterchangeTime = Utils.ParseTime(dataElements[10], "HHmm", returnData.InterchangeDate);
                    returnData.InterchangeTimeString = dataElements[10];
                    // Element 11 carries the repetition separator and element 16 the component
                    // separator. Both are stored as raw strings, not as parsed characters.
                    returnData.RepetitionSeperator = dataElements[11];
                    returnData.InterchangeControlVersionNumber = new IDENTIFIER(dataElements[12]);
                    // The control number becomes an int here, so its text form loses any leading
                    // zeros.
                    returnData.InterchangeControlNumber = Utils.ParseInt(dataElements[13]);
                    returnData.AcknowledgmentRequested = new IDENTIFIER(dataElements[14]);
                    returnData.InterchangeUsageIndicator = new IDENTIFIER(dataElements[15]);
                    returnData.ComponentElementSeparator = dataElements[16];
                }
                return returnData;
            }
            catch (Exception ex)
            {
                // ErrorMessage is appended to rather than replaced, so errors from several
                // envelope segments build up on the same MessageBase.
                messageBase.ErrorFound = true;
                messageBase.ErrorMessage += "\r\nControlSegmentsManager.ISAManager Parse error - " + ex.Message;
                return null;
            }
        }
    }

    public static class GSManager
    {
        /// <summary>
        /// Reads the functional group header by direct index, like ISAManager, with the same
        /// catch-and-null result for a short or malformed segment.
        /// </summary>
        public static GS Parse(string segment, ref MessageBase messageBase)
        {
            try
            {
                GS returnData = new GS();
                //Set Element Data
                string[] dataElements = segment.Split(Settings.Data_Element_Separator);
                if (dataElements != null)
                {
                    returnData.FunctionalIdentifierCode = new IDENTIFIER(dataElements[1]);
                    returnData.ApplicationSendersCode = dataElements[2];
                    returnData.ApplicationReceiversCode = dataElements[3];
                    // The GS date uses a four-digit year, unlike the two-digit year read from ISA.
                    returnData.Date = Utils.ParseDate(dataElements[4], "yyyyMMdd");
                    returnData.DateString = dataElements[4];
                    // An empty format string is passed and the parsed Date supplies the base, so
                    // the time layout is left to Utils.ParseTime. Date must therefore be parsed
                    // first.
                    returnData.Time = Utils.ParseTime(dataElements[5], string.Empty, returnData.Date);
                    returnData.TimeString = dataElements[5];
                    returnData.GroupControlNumber = Utils.ParseInt(dataElements[6]);
                    // As a side effect, the group control number is copied onto messageBase as the
                    // integer's text. If ParseInt reads "0001" as 1, the stored text is "1", not
                    // the original element.
                    messageBase.GroupControlNumber = returnData.GroupControlNumber.ToString();
                    returnData.ResponsibleAgencyCode = new IDENTIFIER(dataElements[7]);
                    returnData.VersionReleaseIndustryIdentifierCode = dataElements[8];
                }
                return returnData;
            }
            catch (Exception ex)
            {
                messageBase.ErrorFound = true;
                messageBase.ErrorMessage += "\r\nControlSegmentsManager.GSManager Parse error - " + ex.Message;
                return null;
            }
        }
    }

    public static class GEManager
    {
        /// <summary>
        /// Unlike ISA and GS, each field is guarded by a length check, so a short GE leaves its
        /// fields at their defaults. The catch still handles any exception raised while parsing.
        /// </summary>
        public static GE Parse(string segment, ref MessageBase messageBase)
        {
            try
            {
                GE returnData = new GE();
                //Set Element Data
                string[] dataElements = segment.Split(Settings.Data_Element_Separator);
                if (dataElements != null)
                {
                    if (dataElements.Length > 1) returnData.NumberOfTransactionSetsIncluded = Utils.ParseInt(dataElements[1]);
                    if (dataElements.Length > 2) returnData.GroupControlNumber = Utils.ParseInt(dataElements[2]);
                }
                return returnData;
            }
            catch (Exception ex)
            {
                messageBase.ErrorFound = true;
                messageBase.ErrorMessage += "\r\nControlSegmentsManager.GEManager Parse error - " + ex.Message;
                return null;
            }
        }
    }

    public static class IEAManager
    {
        /// <summary>
        /// Uses the same guarded pattern as GEManager for the interchange trailer. A missing
        /// element leaves its field at the default, and an exception sets the error flag and
        /// returns null.
        /// </summary>
        public static IEA Parse(string segment, ref MessageBase messageBase)
        {
            try
            {
                IEA returnData = new IEA();
                //Set Element Data
                string[] dataElements = segment.Split(Settings.Data_Element_Separator);
                if (dataElements != null)
                {
                    if (dataElements.Length > 1) returnData.NumberOfIncludedFunctionalGroups = Utils.ParseInt(dataElements[1]);
                    if (dataElements.Length > 2) returnData.InterchangeControlNumber = Utils.ParseInt(dataElements[2]);
                }
                return returnData;
            }
            catch (Exception ex)
            {
                messageBase.ErrorFound = true;
                messageBase.ErrorMessage += "\r\nControlSegmentsManager.IEAManager Parse error - " + ex.Message;
                return null;
            }
        }
    }

    public static class STManager
    {
        /// <summary>
        /// A length-guarded parse of the transaction set header. It takes neither a validation list
        /// nor a MessageBase and has no catch, so nothing here reports problems.
        /// </summary>
        public static ST Parse(string segment)
        {
            ST returnData = new ST();
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                if (dataElements.Length > 1) returnData.TransactionSetIdentifierCode = new IDENTIFIER(dataElements[1]);
                // Kept as a string, so leading zeros survive, as they do for the SE control number
                // below.
                if (dataElements.Length > 2) returnData.TransactionSetControlNumber = dataElements[2];
                if (dataElements.Length > 3) returnData.ImplementationConventionReference = dataElements[3];
            }
            return returnData;
        }
    }

    public static class BHTManager
    {
        public static BHT Parse(string segment)
        {
            // Each field is guarded by a length check and nothing is validated, so a short BHT
            // simply leaves later fields at their defaults.
            BHT returnData = new BHT();
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                if (dataElements.Length > 1) returnData.HierarchicalStructureCode = new IDENTIFIER(dataElements[1]);
                if (dataElements.Length > 2) returnData.TransactionSetPurposeCode = new IDENTIFIER(dataElements[2]);
                if (dataElements.Length > 3) returnData.ReferenceIdentification = dataElements[3];
                if (dataElements.Length > 4)
                {
                    // Date and DateString are set together, and only when element 4 exists.
                    returnData.Date = Utils.ParseDate(dataElements[4], "yyyyMMdd");
                    returnData.DateString = dataElements[4];
                }
                if (dataElements.Length > 5)
                {
                    // Time uses returnData.Date as its base, so when element 4 is missing it is
                    // parsed against Date's default value.
                    returnData.Time = Utils.ParseTime(dataElements[5], string.Empty, returnData.Date);
                    returnData.TimeString = dataElements[5];
                }
                if (dataElements.Length > 6) returnData.TransactionTypeCode = new IDENTIFIER(dataElements[6]);
            }
            return returnData;
        }
    }

    public static class SEManager
    {
        public static SE Parse(string segment)
        {
            SE returnData = new SE();
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                // The segment count is parsed to an int while the control number stays text.
                if (dataElements.Length > 1) returnData.NumberOfIncludedSegments = Utils.ParseInt(dataElements[1]);
                if (dataElements.Length > 2) returnData.TransactionSetControlNumber = dataElements[2];
            }
            return returnData;
        }
    }

    public static class DetailBaseManager
    {
        /// <summary>
        /// Adds one segment to a DetailBase that is built up over repeated calls. Passing the
        /// previous result back in as detailBase makes the method fill that same object. TRN, REF,
        /// DTP, TOO, CRC and PWK are appended to lists, while every other handled ID overwrites its
        /// property, so a second HI replaces the first.
        /// </summary>
        public static DetailBase Parse(string segment, DetailBase detailBase)
        {
            // This new object is kept only when detailBase is null, that is, for the first segment
            // fed in.
            DetailBase returnData = new DetailBase();
            List<AAA> requestValidation = new List<AAA>();
            if (detailBase != null)
            {
                returnData = detailBase;
                // Existing entries are copied into a fresh list, and that list replaces
                // RequestValidation after the switch. detailBase.RequestValidation must be
                // non-null here, because foreach over null throws.
                foreach (AAA item in detailBase.RequestValidation)
                {
                    requestValidation.Add(item);
                }
            }
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                // ToUpper makes the ID match case-insensitively. An ID not listed leaves
                // returnData unchanged except that the validation list is reassigned.
                switch (dataElements[0].ToUpper())
                {
                    case "HL":
                        returnData.HierarchicalLevel = HLManager.Parse(segment, ref requestValidation);
                        break;
                    case "TRN":
                        // The list is created on the first TRN only, so a DetailBase that never
                        // sees a TRN keeps Trace null.
                        if (returnData.Trace == null) returnData.Trace = new List<TRN>();
                        returnData.Trace.Add(TRNManager.Parse(segment, ref requestValidation));
                        break;
                    case "UM":
                        returnData.HealthCareServicesReviewInformation = UMManager.Parse(segment, ref requestValidation);
                        break;
                    case "HCR":
                        returnData.HealthCareServicesReview = HCRManager.Parse(segment, ref requestValidation);
                        break;
                    case "REF":
                        if (returnData.ReferenceInformation == null) returnData.ReferenceInformation = new List<REF>();
                        returnData.ReferenceInformation.Add(REFManager.Parse(segment, ref requestValidation));
                        break;
                    case "DTP":
                        if (returnData.DateOrTimeOrPeriod == null) returnData.DateOrTimeOrPeriod = new List<DTP>();
                        returnData.DateOrTimeOrPeriod.Add(DTPManager.Parse(segment, ref requestValidation));
                        break;
                    case "HI":
                        returnData.HealthCareInformationCodes = HIManager.Parse(segment, ref requestValidation);
                        break;
                    case "SV1":
                        returnData.ProfessionalService = SV1Manager.Parse(segment, ref requestValidation);
                        break;
                    case "SV2":
                        returnData.InstitutionalService = SV2Manager.Parse(segment, ref requestValidation);
                        break;
                    case "SV3":
                        returnData.DentalService = SV3Manager.Parse(segment, ref requestValidation);
                        break;
                    case "TOO":
                        if (returnData.ToothIdentification == null) returnData.ToothIdentification = new List<TOO>();
                        returnData.ToothIdentification.Add(TOOManager.Parse(segment, ref requestValidation));
                        break;
                    case "HSD":
                        returnData.HealthCareServicesDelivery = HSDManager.Parse(segment, ref requestValidation);
                        break;
                    case "CRC":
                        if (returnData.ConditionsIndicator == null) returnData.ConditionsIndicator = new List<CRC>();
                        returnData.ConditionsIndicator.Add(CRCManager.Parse(segment, ref requestValidation));
                        break;
                    case "CL1":
                        returnData.ClaimCodes = CL1Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR1":
                        returnData.AmbulanceCertification = CR1Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR2":
                        returnData.ChiropracticCertification = CR2Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR4":
                        returnData.EnteralOrParenteralTherapyCertification = CR4Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR5":
                        returnData.OxygenTherapyCertification = CR5Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR6":
                        returnData.HomeHealthCareCertification = CR6Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR7":
                        returnData.HomeHealthTreatmentPlanCertification = CR7Manager.Parse(segment, ref requestValidation);
                        break;
                    case "CR8":
                        returnData.PacemakerCertification = CR8Manager.Parse(segment, ref requestValidation);
                        break;
                    case "PWK":
                        if (returnData.Paperwork == null) returnData.Paperwork = new List<PWK>();
                        returnData.Paperwork.Add(PWKManager.Parse(segment, ref requestValidation));
                        break;
                    case "MSG":
                        returnData.MessageText = MSGManager.Parse(segment, ref requestValidation);
                        break;
                    // SE is listed, but the trailer changes nothing here.
                    case "SE":
                        break;
                }
                // Entries added by the segment parser through the ref list are stored back onto
                // the result here.
                returnData.RequestValidation = requestValidation;
            }
            return returnData;
        }
    }

    public static class EntityBaseManager
    {
        /// <summary>
        /// Follows the same per-segment accumulation as DetailBaseManager for name, address,
        /// contact, provider, demographic, insured and date segments. REF, PER and DTP go into
        /// lists; the others overwrite.
        /// </summary>
        public static EntityBase Parse(string segment, EntityBase entityBase)
        {
            EntityBase returnData = new EntityBase();
            List<AAA> requestValidation = new List<AAA>();
            if (entityBase != null)
            {
                returnData = entityBase;
                // Here the list is shared, not copied: the segment parsers receive the entity's
                // own RequestValidation, so entries they add land in it directly.
                requestValidation = entityBase.RequestValidation;
            }
            string[] dataElements = segment.Split(Settings.Data_Element_Separator);
            if (dataElements != null)
            {
                switch (dataElements[0].ToUpper())
                {
                    case "NM1":
                        returnData.IndividualOrOrganizationName = NM1Manager.Parse(segment, ref requestValidation);
                        break;
                    case "REF":
                        if (returnData.ReferenceInformation == null) returnData.ReferenceInformation = new List<REF>();
                        returnData.ReferenceInformation.Add(REFManager.Parse(segment, ref requestValidation));
                        break;
                    case "N2":
                        returnData.AdditionalNameInformation = N2Manager.Parse(segment, ref requestValidation);
                        break;
                    case "N3":
                        returnData.PartyLocation = N3Manager.Parse(segment, ref requestValidation);
                        break;
                    case "N4":
                        returnData.GeographicLocation = N4Manager.Parse(segment, ref requestValidation);
                        break;
                    case "PER":
                        if (returnData.AdministrativeCommunicationsContact == null) returnData.AdministrativeCommunicationsContact = new List<PER>();
                        returnData.AdministrativeCommunicationsContact.Add(PERManager.Parse(segment, ref requestValidation));
                        break;
                    case "PRV":
                        returnData.ProviderInformation = PRVManager.Parse(segment, ref requestValidation);
                        break;
                    case "DMG":
                        returnData.DemographicInformation = DMGManager.Parse(segment, ref requestValidation);
                        break;
                    case "INS":
                        returnData.InsuredBenefit = INSManager.Parse(segment, ref requestValidation);
                        break;
                    case "DTP":
                        if (returnData.DateOrTimeOrPeriod == null) returnData.DateOrTimeOrPeriod = new List<DTP>();
                        returnData.DateOrTimeOrPeriod.Add(DTPManager.Parse(segment, ref requestValidation));
                        break;
                }
                // When entityBase was given, this stores back the same list reference it already
                // held.
                returnData.RequestValidation = requestValidation;
            }
            return returnData;
        }
        /// <summary>
        /// Builds a new list of address errors for one loop without changing its inputs. The loop
        /// name prefixes each message and errorCode is passed as the second GetAAA argument. The
        /// rules depend on whether N4 carries a country code.
        /// </summary>
        public static List<AAA> ValidN3N4(string loop, N3 partyLocation, N4 geographicLocation, string errorCode)
        {
            List<AAA> returnData = new List<AAA>();
            // Stays empty when N4 is missing, which selects the no-country rule for N3.
            string countryCode = "";
            if (geographicLocation != null)
            {
                // Compared untrimmed below, so a country code of only spaces takes the country
                // branch and then fails the trimmed N404 check, adding "CountryCode is required".
                countryCode = geographicLocation.CountryCode.Code;
            }
            if (partyLocation != null)
            {
                // N301 is required in both branches, so the country code does not change the N3
                // rule.
                if (countryCode == "")
                {
                    if (partyLocation.AddressInformation1.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N301 AddressInformation1 is required"));
                    }
                }
                else
                {
                    if (partyLocation.AddressInformation1.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N301 AddressInformation1 is required"));
                    }
                }
            }
            if (geographicLocation != null)
            {
                // Without a country, city, state and postal code are all required. Each blank one
                // adds its own entry, so an N4 with none of them yields three.
                if (countryCode == "")
                {
                    if (geographicLocation.CityName.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N401 CityName is required"));
                    }
                    if (geographicLocation.StateOrProvinceCode.Code.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N402 StateOrProvinceCode is required"));
                    }
                    if (geographicLocation.PostalCode.Code.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N403 PostalCode is required"));
                    }
                }
                else
                {
                    if (geographicLocation.CityName.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N401 CityName is required"));
                    }
                    // With a country, state and postal code must be blank while city stays
                    // required. For example, an N4 with a city, a state and a country yields one
                    // "should be empty" entry.
                    if (geographicLocation.StateOrProvinceCode.Code.Trim() != "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N402 StateOrProvinceCode should be empty"));
                    }
                    if (geographicLocation.PostalCode.Code.Trim() != "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N403 PostalCode should be empty"));
                    }
                    if (geographicLocation.CountryCode.Code.Trim() == "")
                    {
                        returnData.Add(AAAManager.GetAAA("N", errorCode, "C", loop + " - N404 CountryCode is required"));
                    }
                }
            }
            return returnData;
        }
    }
}
