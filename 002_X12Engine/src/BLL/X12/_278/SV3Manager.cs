/*
 * Parses one SV3 segment into an SV3 object by splitting on the configured separator and mapping
 * elements 1 to 11 by position. The procedure identifier, oral cavity designation and diagnosis
 * code pointer elements are handed whole to their own constructors. Numbers go through
 * Utils.ParseDecimal, and the facility code and description are copied as strings. The four coded
 * elements are optional and are validated against named code lists only when non-empty, with each
 * failure appended to requestValidation as an AAA entry quoting the segment.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.3 SV3 - Dental Service
    public static class SV3Manager
    {
        public static SV3 Parse(string segment, ref List<AAA> requestValidation)
        {
            SV3 sv3 = new SV3();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                // Composite elements are constructed whenever their index exists, even from an
                // empty string, and are never validated here.
                if (arrSegmentData.Length > 1)
                    sv3.CompositeMedicalProcedureIdentifier = new COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER(arrSegmentData[1]);

                if (arrSegmentData.Length > 2)
                    sv3.MonetaryAmount = X12Engine.Utils.ParseDecimal(arrSegmentData[2]);

                // FacilityCodeValue is kept as text with no code-list check.
                if (arrSegmentData.Length > 3)
                    sv3.FacilityCodeValue = arrSegmentData[3];

                if (arrSegmentData.Length > 4)
                    sv3.OralCavityDesignation = new ORAL_CAVITY_DESIGNATION(arrSegmentData[4]);

                // This element is skipped without error when index 5 is missing or empty;
                // otherwise a code outside the ProsthesisCrownOrInlayCode list adds one AAA entry
                // and parsing goes on.
                if (arrSegmentData.Length > 5 && !string.IsNullOrEmpty(arrSegmentData[5]))
                {
                    sv3.ProsthesisCrownOrInlayCode = new IDENTIFIER(arrSegmentData[5]);

                    if (!IdentifierCodes.Code.Validate("ProsthesisCrownOrInlayCode", sv3.ProsthesisCrownOrInlayCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV3Manager - Invalid ProsthesisCrownOrInlayCode=" + sv3.ProsthesisCrownOrInlayCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 6)
                    sv3.Quantity = X12Engine.Utils.ParseDecimal(arrSegmentData[6]);

                if (arrSegmentData.Length > 7)
                    sv3.Description = arrSegmentData[7];

                if (arrSegmentData.Length > 8 && !string.IsNullOrEmpty(arrSegmentData[8]))
                {
                    sv3.CopayStatusCode = new IDENTIFIER(arrSegmentData[8]);

                    if (!IdentifierCodes.Code.Validate("CopayStatusCode", sv3.CopayStatusCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV3Manager - Invalid CopayStatusCode=" + sv3.CopayStatusCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 9 && !string.IsNullOrEmpty(arrSegmentData[9]))
                {
                    sv3.ProviderAgreementCode = new IDENTIFIER(arrSegmentData[9]);

                    if (!IdentifierCodes.Code.Validate("ProviderAgreementCode", sv3.ProviderAgreementCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV3Manager - Invalid ProviderAgreementCode=" + sv3.ProviderAgreementCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 10 && !string.IsNullOrEmpty(arrSegmentData[10]))
                {
                    sv3.YesNoConditionOrResponseCode = new IDENTIFIER(arrSegmentData[10]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", sv3.YesNoConditionOrResponseCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV3Manager - Invalid YesNoConditionOrResponseCode=" + sv3.YesNoConditionOrResponseCode + "\r\nSegment=" + segment));
                }

                // Index 11 is the last element read; any further parts of the split are ignored.
                if (arrSegmentData.Length > 11)
                    sv3.CompositeDiagnosisCodePointer = new COMPOSITE_DIAGNOSIS_CODE_POINTER(arrSegmentData[11]);
            }

            return sv3;
        }
    }
}
