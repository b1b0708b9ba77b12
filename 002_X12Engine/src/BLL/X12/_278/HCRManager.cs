/*
 * Parses one HCR segment into an HCR object and appends an AAA entry with reason 15 to the
 * caller's list for each element that fails its check. The action code and reference
 * identification are checked even when their elements are absent. The yes/no code is checked only
 * when present and non-empty. The industry code is stored with no check at all.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class HCRManager
    {
        /// <summary>
        /// Parse HCR Segment
        /// </summary>
        public static HCR Parse(string segment, ref List<AAA> requestValidation)
        {
            HCR hcr = new HCR();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                // When element 1 is missing, ActionCode stays unset but Validate is still called
                // with it, so whether an absent code is reported depends on IdentifierCodes.
                if (data.Length > 1)
                    hcr.ActionCode = new IDENTIFIER(data[1]);

                if (!IdentifierCodes.Code.Validate("ActionCode", hcr.ActionCode))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.HCRManager - Invalid ActionCode=" + hcr.ActionCode + "\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 2)
                    hcr.ReferenceIdentification = data[2];

                // The required-value check: an empty element 2 is reported here, and parsing
                // continues afterwards.
                if (String.IsNullOrEmpty(hcr.ReferenceIdentification))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.HCRManager - ReferenceIdentification is required\r\nSegment=" + segment
                            )
                        );
                }

                // Element 3 is stored as plain text and never validated.
                if (data.Length > 3)
                    hcr.IndustryCode = data[3];

                // Optional element. The empty-string guard means a trailing empty element 4 leaves
                // the yes/no code unset and adds no entry.
                if (data.Length > 4 && !String.IsNullOrEmpty(data[4]))
                {
                    hcr.YesNoConditionOrResponseCode = new IDENTIFIER(data[4]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", hcr.YesNoConditionOrResponseCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.HCRManager - Invalid YesNoConditionOrResponseCode=" + hcr.YesNoConditionOrResponseCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }
            }

            // The object is returned even when entries were added.
            return hcr;
        }
    }
}
