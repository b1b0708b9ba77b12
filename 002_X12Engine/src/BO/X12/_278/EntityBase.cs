/*
 * Holds the segments for one named individual or organization in a 278 transaction, and offers
 * three ways to use them. GetPatientInfo copies the name, an identifier and a birth date out
 * through ref parameters. EntityString writes only the segments the HL code allows. It merges a
 * caller's AAA list with the entity's own, drops repeated reject codes other than 15, 79 and 97,
 * and caps the total at nine AAA segments. ToString writes every non-null segment in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace X12Engine.BO.X12._278
{
    [Serializable()]
    public class EntityBase
    {
        public EntityBase() 
        {
        }
        #region "=== Public Properties ==="

        NM1 _individualOrOrganizationName;
        public NM1 IndividualOrOrganizationName
        {
            get
            {
                return _individualOrOrganizationName;
            }
            set
            {
                _individualOrOrganizationName = value;
            }
        }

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

        N2 _additionalNameInformation;
        public N2 AdditionalNameInformation
        {
            get
            {
                return _additionalNameInformation;
            }
            set
            {
                _additionalNameInformation = value;
            }
        }

        N3 _partyLocation;
        public N3 PartyLocation
        {
            get
            {
                return _partyLocation;
            }
            set
            {
                _partyLocation = value;
            }
        }

        N4 _geographicLocation;
        public N4 GeographicLocation
        {
            get
            {
                return _geographicLocation;
            }
            set
            {
                _geographicLocation = value;
            }
        }

        /// <summary>
        /// The PER and AAA lists start empty instead of null, so items can be added at once. The
        /// other list properties stay null until assigned.
        /// </summary>
        List<PER> _administrativeCommunicationsContact = new List<PER>();
        public List<PER> AdministrativeCommunicationsContact
        {
            get
            {
                return _administrativeCommunicationsContact;
            }
            set
            {
                _administrativeCommunicationsContact = value;
            }
        }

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

        PRV _providerInformation;
        public PRV ProviderInformation
        {
            get
            {
                return _providerInformation;
            }
            set
            {
                _providerInformation = value;
            }
        }

        DMG _demographicInformation;
        public DMG DemographicInformation
        {
            get
            {
                return _demographicInformation;
            }
            set
            {
                _demographicInformation = value;
            }
        }

        INS _insuredBenefit;
        public INS InsuredBenefit
        {
            get
            {
                return _insuredBenefit;
            }
            set
            {
                _insuredBenefit = value;
            }
        }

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
        
        #endregion

        /// <summary>
        /// Overwrites only the values it can find and leaves the rest as passed in. lastName and
        /// firstName come from NM1 whenever it is present, even if those fields are null. ssn is
        /// set only when the NM1 identification code qualifier is "MI". dateOfBirth is set only
        /// when DMG is present with a "D8" format qualifier; then DMG's DateTimePeriod is passed to
        /// Utils.ParseDate with "yyyyMMdd".
        /// </summary>
        public void GetPatientInfo(ref string lastName, ref string firstName, ref string ssn, ref DateTime? dateOfBirth)
        {
            if (_individualOrOrganizationName != null)
            {
                lastName = _individualOrOrganizationName.NameLastOrOrganizationName;
                firstName = _individualOrOrganizationName.NameFirst;
                if (_individualOrOrganizationName.IdentificationCodeQualifier.Code == "MI")
                {
                    ssn = _individualOrOrganizationName.IdentificationCode;
                }

            }

            if (_demographicInformation != null)
            {
                // Both conditions are needed. The null check guards the Code access, and any
                // qualifier other than D8 leaves dateOfBirth unchanged instead of parsing it with
                // another format.
                if (_demographicInformation.DateTimePeriodFormatQualifier != null && _demographicInformation.DateTimePeriodFormatQualifier.Code == "D8")
                {
                    dateOfBirth = Utils.ParseDate(_demographicInformation.DateTimePeriod, "yyyyMMdd");
                }
            }
        }
        
        /// <summary>
        /// Builds the entity's text for the position named by HL, such as "EVA", "EVB", "EVC",
        /// "HL1" to "HL4" or "SS". Each segment type has its own test on HL below. Any other value,
        /// including "", matches none of the named exclusions, so it gets N2 and DTP, which the
        /// named codes never get. Only "" leaves out NM1. requestValidations may be null.
        /// </summary>
        public string EntityString(string HL, List<AAA> requestValidations)
        {
            string strReturn = string.Empty;

            // Add a header to reject responses.  End with a colon to help the comparisons later in the query.
            string rejectValidations = ":";
            // Shared by all three AAA loops below, so the nine-segment cap applies to the combined
            // output, not to each list. rejectValidations grows as colon-wrapped codes, which
            // keeps a code such as "5" from matching inside ":15:".
            int validationCount = 0;

            if (HL != "")
            {
                if (_individualOrOrganizationName != null)
                    strReturn += _individualOrOrganizationName.ToString();
            }

            // REF is never written for EVB, EVC, HL1 or HL2. For EVA and SS every REF is written,
            // and for HL3 and HL4 only those whose qualifier is "EJ". For any other HL the loop
            // runs but writes nothing.
            if (HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "HL2")
            {
                if (_referenceInformation != null)
                {
                    string qualifier = "";
                    foreach (REF objREF in _referenceInformation)
                    {
                        qualifier = objREF.ReferenceIdentificationQualifier != null ? objREF.ReferenceIdentificationQualifier.Code : "";
                        // Medicare Number.  Only occurs on subscriber level
                        if (((HL == "HL3" || HL == "HL4") && qualifier == "EJ") || HL == "EVA" || HL == "SS")
                            strReturn += objREF.ToString();

                    }
                }
            }

            // N2 appears only for HL values outside the eight named codes.
            if (HL != "EVA" && HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "HL2" && HL != "HL3" && HL != "HL4" && HL != "SS")
            {
                if (_additionalNameInformation != null)
                    strReturn += _additionalNameInformation.ToString();
            }

            // N3 and N4 use the same four HL codes, so an address is written for exactly EVB, EVC,
            // HL4 and SS.
            if (HL == "EVB" || HL == "EVC" || HL == "HL4" || HL == "SS")
            {
                if (_partyLocation != null)
                    strReturn += _partyLocation.ToString();
            }

            if (HL == "EVB" || HL == "EVC" || HL == "HL4" || HL == "SS")
            {
                if (_geographicLocation != null)
                    strReturn += _geographicLocation.ToString();
            }

            // First AAA block, for HL2, HL3, HL4 and unnamed codes. The caller's list goes first,
            // so its codes take precedence. Example: caller codes 42, 42, 15 with entity codes 15,
            // 42 are written as 42, 15, 15. The second 42 and the entity's 42 are dropped, while
            // 15 repeats because it is on the exempt list.
            if (HL != "EVA" && HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "SS")
            {
                // Add some duplication validation to the return for codes :15:79:97: list specified in data map under REF270 Fee Authorization
                if (requestValidations != null)
                {
                    foreach (AAA objAAA in requestValidations)
                    {
                        // Skipped items do not count toward the cap. The count rises before the
                        // check, so the tenth accepted item breaks the loop without being written,
                        // which leaves nine. After such a break, the next loop breaks on its first
                        // accepted item.
                        if (rejectValidations.Contains(":" + objAAA.RejectReasonCode.Code + ":") && !":15:79:97:".Contains(":" + objAAA.RejectReasonCode.Code + ":"))
                            continue;
                        
                        rejectValidations += objAAA.RejectReasonCode.Code + ":";
                        validationCount += 1;

                        // Should never need more than 10 of these type segments.
                        if (validationCount > 9)
                            break;

                        strReturn += objAAA.ToString();
                    }
                }

                if (_requestValidation != null)
                {
                    foreach (AAA objAAA in _requestValidation)
                    {
                        if (rejectValidations.Contains(":" + objAAA.RejectReasonCode.Code + ":") && !":15:79:97:".Contains(":" + objAAA.RejectReasonCode.Code + ":"))
                            continue;

                        rejectValidations += objAAA.RejectReasonCode.Code + ":";
                        validationCount+=1;

                        if (validationCount > 9)
                            break;

                        strReturn += objAAA.ToString();
                    }
                }
            }

            // PER contacts are written for every HL except EVC, HL2 and HL4, with no
            // de-duplication and no cap.
            if (HL != "EVC" && HL != "HL2" && HL !="HL4")
            {
                if (_administrativeCommunicationsContact != null)
                {
                    foreach (PER objPER in _administrativeCommunicationsContact)
                    {
                        strReturn += objPER.ToString();
                    }
                }
            }

            // Second AAA block, for EVA, EVB, HL1 and SS, which the first block excludes; EVC gets
            // no AAA at all. It uses only the entity's own list and ignores requestValidations. It
            // comes after PER, so for these codes AAA follows the contacts.
            if (HL == "EVA" || HL == "EVB" || HL == "HL1" || HL == "SS")
            {
                if (_requestValidation != null)
                {
                    foreach (AAA objAAA in _requestValidation)
                    {
                        if (rejectValidations.Contains(":" + objAAA.RejectReasonCode.Code + ":") && !":15:79:97:".Contains(":" + objAAA.RejectReasonCode.Code + ":"))
                            continue;

                        rejectValidations += objAAA.RejectReasonCode.Code + ":";
                        validationCount += 1;

                        // Should never need more than 10 of these type segments.
                        if (validationCount > 9)
                            break;

                        strReturn += objAAA.ToString();
                    }
                }
            }

            // PRV is written only for EVA, HL2, SS and unnamed codes.
            if (HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "HL3" && HL != "HL4")
            {
                if (_providerInformation != null)
                    strReturn += _providerInformation.ToString();
            }

            // DMG and INS share one test and are written for HL3, HL4 and unnamed codes only.
            if (HL != "EVA" && HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "HL2" && HL != "SS")
            {
                if (_demographicInformation != null)
                    strReturn += _demographicInformation.ToString();
            }

            if (HL != "EVA" && HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "HL2" && HL != "SS")
            {
                if (_insuredBenefit != null)
                    strReturn += _insuredBenefit.ToString();
            }

            // Like N2, DTP is written only for HL values outside the eight named codes.
            if (HL != "EVA" && HL != "EVB" && HL != "EVC" && HL != "HL1" && HL != "HL2" && HL != "HL3" && HL != "HL4" && HL != "SS")
            {
                if (_dateOrTimeOrPeriod != null)
                {
                    foreach (DTP objDTP in _dateOrTimeOrPeriod)
                    {
                        strReturn += objDTP.ToString();
                    }
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Writes every non-null segment regardless of HL, in this order: NM1, REF, N2, N3, N4,
        /// AAA, PER, PRV, DMG, INS, DTP. AAA codes are not de-duplicated here. The counter rises
        /// before the test, so a list of 12 AAA writes only the first nine.
        /// </summary>
        public override string ToString()
        {
            string strReturn = string.Empty;

            if (_individualOrOrganizationName != null)
                strReturn += _individualOrOrganizationName.ToString();

            if (_referenceInformation != null)
            {
                foreach (REF objREF in _referenceInformation)
                {
                    strReturn += objREF.ToString();
                }
            }

            if (_additionalNameInformation != null)
                strReturn += _additionalNameInformation.ToString();

            if (_partyLocation != null)
                strReturn += _partyLocation.ToString();

            if (_geographicLocation != null)
                strReturn += _geographicLocation.ToString();

            if (_requestValidation != null)
            {
                int i = 0;
                foreach (AAA objAAA in _requestValidation)
                {
                    i++;
                    if (i > 9)
                        break;

                    strReturn += objAAA.ToString();
                }
            }

            if (_administrativeCommunicationsContact != null)
            {
                foreach (PER objPER in _administrativeCommunicationsContact)
                {
                    strReturn += objPER.ToString();
                }
            }

            if (_providerInformation != null)
                strReturn += _providerInformation.ToString();

            if (_demographicInformation != null)
                strReturn += _demographicInformation.ToString();

            if (_insuredBenefit != null)
                strReturn += _insuredBenefit.ToString();

            if (_dateOrTimeOrPeriod != null)
            {
                foreach (DTP objDTP in _dateOrTimeOrPeriod)
                {
                    strReturn += objDTP.ToString();
                }
            }

            return strReturn;
        }
    }
}
