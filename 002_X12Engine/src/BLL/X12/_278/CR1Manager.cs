/*
 * Builds a CR1 object from one CR1 segment by splitting it on the configured separator and mapping
 * elements 1 to 10 by position. Code elements become IDENTIFIER values checked with
 * IdentifierCodes.Code.Validate, and each failed check adds an AAA entry to requestValidation.
 * Numbers go through Utils.ParseDecimal, and the address and description elements are copied as
 * raw strings. Elements 1 and 5 share one code list but fill separate properties.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.8 CR1 - Ambulance Transport Information
    public static class CR1Manager
    {
        public static CR1 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR1 cr1 = new CR1();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                if (arrSegmentData.Length > 1 && !string.IsNullOrEmpty(arrSegmentData[1]))
                {
                    cr1.UnitOrBasisForMeasurementCode1 = new IDENTIFIER(arrSegmentData[1]);

                    if (!IdentifierCodes.Code.Validate("UnitOrBasisForMeasurementCode", cr1.UnitOrBasisForMeasurementCode1))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR1Manager - Invalid UnitOrBasisForMeasurementCode1=" + cr1.UnitOrBasisForMeasurementCode1 + "\r\nSegment=" + segment));
                }

                // Weight is parsed whenever element 2 exists, even if it is empty, so the result
                // for an empty element depends on Utils.ParseDecimal.
                if (arrSegmentData.Length > 2)
                    cr1.Weight = X12Engine.Utils.ParseDecimal(arrSegmentData[2]);

                if (arrSegmentData.Length > 3)
                    cr1.AmbulanceTransportCode = new IDENTIFIER(arrSegmentData[3]);

                // This check runs whether or not element 3 was present, so a segment shorter than
                // four parts is still validated with AmbulanceTransportCode as the CR1 constructor
                // left it, and any failure is reported.
                if (!IdentifierCodes.Code.Validate("AmbulanceTransportCode", cr1.AmbulanceTransportCode))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR1Manager - Invalid AmbulanceTransportCode=" + cr1.AmbulanceTransportCode + "\r\nSegment=" + segment));

                if (arrSegmentData.Length > 4 && !string.IsNullOrEmpty(arrSegmentData[4]))
                {
                    cr1.AmbulanceTransportReasonCode = new IDENTIFIER(arrSegmentData[4]);

                    if (!IdentifierCodes.Code.Validate("AmbulanceTransportReasonCode", cr1.AmbulanceTransportReasonCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR1Manager - Invalid AmbulanceTransportReasonCode=" + cr1.AmbulanceTransportReasonCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 5 && !string.IsNullOrEmpty(arrSegmentData[5]))
                {
                    cr1.UnitOrBasisForMeasurementCode2 = new IDENTIFIER(arrSegmentData[5]);

                    if (!IdentifierCodes.Code.Validate("UnitOrBasisForMeasurementCode", cr1.UnitOrBasisForMeasurementCode2))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR1Manager - Invalid UnitOrBasisForMeasurementCode2=" + cr1.UnitOrBasisForMeasurementCode2 + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 6)
                    cr1.Quantity = X12Engine.Utils.ParseDecimal(arrSegmentData[6]);

                // Elements 7 to 10 are stored as given, empty strings included, with no
                // validation.
                if (arrSegmentData.Length > 7)
                    cr1.AddressInformation1 = arrSegmentData[7];

                if (arrSegmentData.Length > 8)
                    cr1.AddressInformation2 = arrSegmentData[8];

                if (arrSegmentData.Length > 9)
                    cr1.Description1 = arrSegmentData[9];

                if (arrSegmentData.Length > 10)
                    cr1.Description2 = arrSegmentData[10];
            }

            return cr1;
        }
    }
}
