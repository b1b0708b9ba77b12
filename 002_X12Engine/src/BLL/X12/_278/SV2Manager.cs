/*
 * Builds an SV2 object from one SV2 segment, splitting it on the configured separator and
 * assigning elements 1 to 10 by position. Element 1 is kept as a raw string, element 2 is handed
 * whole to the COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER constructor, and the money, quantity and
 * rate values go through Utils.ParseDecimal. The remaining coded elements are optional and are
 * checked against named code lists only when non-empty, with each failure adding an AAA entry to
 * requestValidation.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.2 SV2 - Institutional Service
    public static class SV2Manager
    {
        public static SV2 Parse(string segment, ref List<AAA> requestValidation)
        {
            SV2 sv2 = new SV2();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                // ProductServiceId is copied without validation, empty string included.
                if (arrSegmentData.Length > 1)
                    sv2.ProductServiceId = arrSegmentData[1];

                // The composite element is passed as one string, and any breaking into components
                // is left to COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER; it is built even when the
                // element is empty.
                if (arrSegmentData.Length > 2)
                    sv2.CompositeMedicalProcedureIdentifier = new COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER(arrSegmentData[2]);

                // MonetaryAmount1 from index 3 and MonetaryAmount2 from index 7 are separate
                // fields; neither is derived from Quantity and UnitRate here.
                if (arrSegmentData.Length > 3)
                    sv2.MonetaryAmount1 = X12Engine.Utils.ParseDecimal(arrSegmentData[3]);

                if (arrSegmentData.Length > 4 && !string.IsNullOrEmpty(arrSegmentData[4]))
                {
                    sv2.UnitOrBasisForMeasurementCode = new IDENTIFIER(arrSegmentData[4]);

                    if (!IdentifierCodes.Code.Validate("UnitOrBasisForMeasurementCode", sv2.UnitOrBasisForMeasurementCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV2Manager - Invalid UnitOrBasisForMeasurementCode=" + sv2.UnitOrBasisForMeasurementCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 5)
                    sv2.Quantity = X12Engine.Utils.ParseDecimal(arrSegmentData[5]);

                if (arrSegmentData.Length > 6)
                    sv2.UnitRate = X12Engine.Utils.ParseDecimal(arrSegmentData[6]);

                if (arrSegmentData.Length > 7)
                    sv2.MonetaryAmount2 = X12Engine.Utils.ParseDecimal(arrSegmentData[7]);

                // Indexes 8 to 10 follow the optional-code pattern, so a segment ending at index 7
                // yields no code errors from them.
                if (arrSegmentData.Length > 8 && !string.IsNullOrEmpty(arrSegmentData[8]))
                {
                    sv2.YesNoConditionOrResponseCode = new IDENTIFIER(arrSegmentData[8]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", sv2.YesNoConditionOrResponseCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV2Manager - Invalid YesNoConditionOrResponseCode=" + sv2.YesNoConditionOrResponseCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 9 && !string.IsNullOrEmpty(arrSegmentData[9]))
                {
                    sv2.NursingHomeResidentialStatusCode = new IDENTIFIER(arrSegmentData[9]);

                    if (!IdentifierCodes.Code.Validate("NursingHomeResidentialStatusCode", sv2.NursingHomeResidentialStatusCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV2Manager - Invalid NursingHomeResidentialStatusCode=" + sv2.NursingHomeResidentialStatusCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 10 && !string.IsNullOrEmpty(arrSegmentData[10]))
                {
                    sv2.LevelOfCareCode = new IDENTIFIER(arrSegmentData[10]);

                    if (!IdentifierCodes.Code.Validate("LevelOfCareCode", sv2.LevelOfCareCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.SV2Manager - Invalid LevelOfCareCode=" + sv2.LevelOfCareCode + "\r\nSegment=" + segment));
                }
            }

            return sv2;
        }
    }
}
