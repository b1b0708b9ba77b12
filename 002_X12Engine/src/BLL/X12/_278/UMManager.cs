/*
 * Parses one UM segment into a UM object and appends an AAA entry with reason 33 for each code
 * that fails IdentifierCodes validation. The request category and certification type are validated
 * whether or not their elements exist. The other coded elements are checked only when present and
 * non-empty. Elements 4 and 5 are composites handed whole to their constructors with no check
 * here. Parsing does not stop at a failure, and the object is returned with the entries left in
 * the caller's list.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class UMManager
    {
        /// <summary>
        /// Parse UM Segment
        /// </summary>
        public static UM Parse(string segment, ref List<AAA> requestValidation)
        {
            UM um = new UM();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                if (data.Length > 1)
                    um.RequestCategoryCode = new IDENTIFIER(data[1]);

                // Validate is called even when element 1 is missing, so whether an absent category
                // is reported depends on IdentifierCodes.
                if (!IdentifierCodes.Code.Validate("RequestCategoryCode", um.RequestCategoryCode))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "33",
                            "C",
                            "CommonManager.UMManager - Invalid RequestCategoryCode=" + um.RequestCategoryCode + "\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 2)
                    um.CertificationTypeCode = new IDENTIFIER(data[2]);

                // Same unconditional check for element 2.
                if (!IdentifierCodes.Code.Validate("CertificationTypeCode", um.CertificationTypeCode))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "33",
                            "C",
                            "CommonManager.UMManager - Invalid CertificationTypeCode=" + um.CertificationTypeCode + "\r\nSegment=" + segment
                            )
                        );
                }

                // From element 3 on, coded elements are optional: an empty element leaves its
                // field unset and adds nothing.
                if (data.Length > 3 && !String.IsNullOrEmpty(data[3]))
                {
                    um.ServiceTypeCode = new IDENTIFIER(data[3]);

                    if (!IdentifierCodes.Code.Validate("ServiceTypeCode", um.ServiceTypeCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "33",
                                "C",
                                "CommonManager.UMManager - Invalid ServiceTypeCode=" + um.ServiceTypeCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // The service location and related causes composites are passed as whole strings.
                // Nothing is split or validated in this method, so a malformed composite adds no
                // entry here.
                if (data.Length > 4)
                    um.HealthCareServiceLocationInformation = new HEALTH_CARE_SERVICE_LOCATION_INFORMATION(data[4]);

                if (data.Length > 5)
                    um.RelatedCausesInformation = new RELATED_CAUSES_INFORMATION(data[5]);

                // Optional; validated only when non-empty.
                if (data.Length > 6 && !String.IsNullOrEmpty(data[6]))
                {
                    um.LevelOfServiceCode = new IDENTIFIER(data[6]);

                    if (!IdentifierCodes.Code.Validate("LevelOfServiceCode", um.LevelOfServiceCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "33",
                                "C",
                                "CommonManager.UMManager - Invalid LevelOfServiceCode([6] {03,E,U})=" + um.LevelOfServiceCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Optional health condition code, checked the same way.
                if (data.Length > 7 && !String.IsNullOrEmpty(data[7]))
                {
                    um.CurrentHealthConditionCode = new IDENTIFIER(data[7]);

                    if (!IdentifierCodes.Code.Validate("CurrentHealthConditionCode", um.CurrentHealthConditionCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "33",
                                "C",
                                "CommonManager.UMManager - Invalid CurrentHealthConditionCode=" + um.CurrentHealthConditionCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Optional prognosis code, checked the same way.
                if (data.Length > 8 && !String.IsNullOrEmpty(data[8]))
                {
                    um.PrognosisCode = new IDENTIFIER(data[8]);

                    if (!IdentifierCodes.Code.Validate("PrognosisCode", um.PrognosisCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "33",
                                "C",
                                "CommonManager.UMManager - Invalid PrognosisCode=" + um.PrognosisCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Optional release code, checked the same way.
                if (data.Length > 9 && !String.IsNullOrEmpty(data[9]))
                {
                    um.ReleaseOfInformationCode = new IDENTIFIER(data[9]);

                    if (!IdentifierCodes.Code.Validate("ReleaseOfInformationCode", um.ReleaseOfInformationCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "33",
                                "C",
                                "CommonManager.UMManager - Invalid ReleaseOfInformationCode=" + um.ReleaseOfInformationCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Element 10 is the last one read; any later elements are ignored.
                if (data.Length > 10 && !String.IsNullOrEmpty(data[10]))
                {
                    um.DelayReasonCode = new IDENTIFIER(data[10]);

                    if (!IdentifierCodes.Code.Validate("DelayReasonCode", um.DelayReasonCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "33",
                                "C",
                                "CommonManager.UMManager - Invalid DelayReasonCode=" + um.DelayReasonCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }
            }

            // Returned whether or not any entries were added.
            return um;
        }
    }
}
