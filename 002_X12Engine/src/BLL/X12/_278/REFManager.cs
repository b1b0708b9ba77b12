/*
 * Parses one REF segment into a REF object. An invalid qualifier and a missing reference
 * identification are each reported to the caller's list with reason 15. The description and
 * element 4 are stored without checks.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class REFManager
    {
        /// <summary>
        /// Parse REF Segment
        /// </summary>
        public static REF Parse(string segment, ref List<AAA> requestValidation)
        {
            REF refs = new REF();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                if (data.Length > 1)
                    refs.ReferenceIdentificationQualifier = new IDENTIFIER(data[1]);

                // Checked regardless of segment length, and parsing carries on after a failure.
                if (!IdentifierCodes.Code.Validate("ReferenceIdentificationQualifier", refs.ReferenceIdentificationQualifier))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.REFManager - Invalid ReferenceIdentificationQualifier=" + refs.ReferenceIdentificationQualifier + "\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 2)
                    refs.ReferenceIdentification = data[2];

                // An empty element 2 is reported as missing, the same as a segment that ends
                // before it.
                if (String.IsNullOrEmpty(refs.ReferenceIdentification))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.REFManager - ReferenceIdentification is required\r\nSegment=" + segment
                            )
                        );
                }

                // The description is optional free text.
                if (data.Length > 3)
                    refs.Description = data[3];

                // Element 4 is passed whole to the REFERENCE_IDENTIFIER constructor. No component
                // split or validation is done in this method.
                if (data.Length > 4)
                    refs.ReferenceIdentifier = new REFERENCE_IDENTIFIER(data[4]);
            }

            return refs;
        }
    }
}
