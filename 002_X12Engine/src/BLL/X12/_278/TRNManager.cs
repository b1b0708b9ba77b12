/*
 * Parses one TRN segment into a TRN object. Three checks each append an AAA entry with reason 15:
 * a valid trace type code, a non-empty first reference identification, and a non-empty originating
 * company identifier. The checks run independently of one another, so one segment can add up to
 * three entries.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class TRNManager
    {
        /// <summary>
        /// Parse TRN Segment
        /// </summary>
        public static TRN Parse(string segment, ref List<AAA> requestValidation)
        {
            TRN trn = new TRN();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                if (data.Length > 1)
                    trn.TraceTypeCode = new IDENTIFIER(data[1]);

                // Called even if element 1 is absent; a failure does not stop the checks that
                // follow.
                if (!IdentifierCodes.Code.Validate("TraceTypeCode", trn.TraceTypeCode))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.TRNManager - Invalid TraceTypeCode=" + trn.TraceTypeCode + "\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 2)
                    trn.ReferenceIdentification1 = data[2];

                // Element 2 is required, and an empty value is reported.
                if (String.IsNullOrEmpty(trn.ReferenceIdentification1))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.TRNManager - ReferenceIdentification1 is required\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 3)
                    trn.OriginatingCompanyIdentifier = data[3];

                // Element 3 is required too. Example: if the separator is '*', "TRN*1*ABC" has
                // three parts, so this check adds an entry while the reference check above passes.
                if (String.IsNullOrEmpty(trn.OriginatingCompanyIdentifier))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.TRNManager - OriginatingCompanyIdentifier is required\r\nSegment=" + segment
                            )
                        );
                }

                // Element 4 is optional and stored without checks.
                if (data.Length > 4)
                    trn.ReferenceIdentification2 = data[4];
            }

            // The object is returned even when required values were missing.
            return trn;
        }
    }
}
