/*
 * Reads one HSD segment into an HSD object, splitting on the configured separator and mapping
 * elements 1 to 8 by position. Coded elements are optional: when present and non-empty they become
 * IDENTIFIER values checked against the matching code list. A failure adds an AAA entry whose
 * message includes the element index in brackets plus the whole segment. Quantity and
 * SampleSelectionModulus go through Utils.ParseDecimal and NumberOfPeriods through Utils.ParseInt.
 * Parsing never stops early, so one segment can add several entries to requestValidation.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.5 HSD - Health Care Services Delivery
    public static class HSDManager
    {
        public static HSD Parse(string segment, ref List<AAA> requestValidation)
        {
            HSD hsd = new HSD();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                if (arrSegmentData.Length > 1 && !string.IsNullOrEmpty(arrSegmentData[1]))
                {
                    hsd.QuantityQualifier = new IDENTIFIER(arrSegmentData[1]);

                    // requestValidation is used here only on a failed check, so it must be a list
                    // whenever a code can fail.
                    if (!IdentifierCodes.Code.Validate("QuantityQualifier", hsd.QuantityQualifier))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.HSDManager - Invalid QuantityQualifier([1])=" + hsd.QuantityQualifier + "\r\nSegment=" + segment));
                }

                // Numeric elements are parsed whenever their index exists, even if empty, and the
                // outcome for empty text is left to the Utils parser.
                if (arrSegmentData.Length > 2)
                    hsd.Quantity = X12Engine.Utils.ParseDecimal(arrSegmentData[2]);

                if (arrSegmentData.Length > 3 && !string.IsNullOrEmpty(arrSegmentData[3]))
                {
                    hsd.UnitOrBasisForMeasurementCode = new IDENTIFIER(arrSegmentData[3]);

                    if (!IdentifierCodes.Code.Validate("UnitOrBasisForMeasurementCode", hsd.UnitOrBasisForMeasurementCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.HSDManager - Invalid UnitOrBasisForMeasurementCode([3])=" + hsd.UnitOrBasisForMeasurementCode + "\r\nSegment=" + segment));
                }

                // For example, with '*' as separator, 'HSD*VS*2*DA' splits into four parts, so
                // index 4 and later are never read and those properties keep their defaults.
                if (arrSegmentData.Length > 4)
                    hsd.SampleSelectionModulus = X12Engine.Utils.ParseDecimal(arrSegmentData[4]);

                if (arrSegmentData.Length > 5 && !string.IsNullOrEmpty(arrSegmentData[5]))
                {
                    hsd.TimePeriodQualifier = new IDENTIFIER(arrSegmentData[5]);

                    if (!IdentifierCodes.Code.Validate("TimePeriodQualifier", hsd.TimePeriodQualifier))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.HSDManager - Invalid TimePeriodQualifier([5])=" + hsd.TimePeriodQualifier + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 6)
                    hsd.NumberOfPeriods = X12Engine.Utils.ParseInt(arrSegmentData[6]);

                if (arrSegmentData.Length > 7 && !string.IsNullOrEmpty(arrSegmentData[7]))
                {
                    hsd.ShipDeliveryOrCalendarPatternCode = new IDENTIFIER(arrSegmentData[7]);

                    if (!IdentifierCodes.Code.Validate("ShipDeliveryOrCalendarPatternCode", hsd.ShipDeliveryOrCalendarPatternCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.HSDManager - Invalid ShipDeliveryOrCalendarPatternCode([7])=" + hsd.ShipDeliveryOrCalendarPatternCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 8 && !string.IsNullOrEmpty(arrSegmentData[8]))
                {
                    hsd.ShipDeliveryPatternTimeCode = new IDENTIFIER(arrSegmentData[8]);

                    if (!IdentifierCodes.Code.Validate("ShipDeliveryPatternTimeCode", hsd.ShipDeliveryPatternTimeCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.HSDManager - Invalid ShipDeliveryPatternTimeCode([8])=" + hsd.ShipDeliveryPatternTimeCode + "\r\nSegment=" + segment));
                }
            }

            return hsd;
        }
    }
}
