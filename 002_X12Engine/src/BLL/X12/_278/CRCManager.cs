/*
 * Converts one CRC segment into a CRC object by splitting on the configured separator and reading
 * elements 1 to 7 by position. Every element is a code wrapped in IDENTIFIER and checked with
 * IdentifierCodes.Code.Validate. Each failed check appends an AAA entry naming the property and
 * quoting the segment, and parsing continues, so one segment can produce several errors. The first
 * three elements are always validated, while condition indicators 2 to 5 are checked only when
 * present.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.6 CRC - Clinical Information
    public static class CRCManager
    {
        public static CRC Parse(string segment, ref List<AAA> requestValidation)
        {
            CRC crc = new CRC();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                if (arrSegmentData.Length > 1)
                    crc.CodeCategory = new IDENTIFIER(arrSegmentData[1]);

                // This check runs even when index 1 is absent, so a segment holding only the id
                // still reaches Validate with CodeCategory as the CRC constructor set it.
                if (!IdentifierCodes.Code.Validate("CodeCategory", crc.CodeCategory))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid CodeCategory=" + crc.CodeCategory + "\r\nSegment=" + segment));

                if (arrSegmentData.Length > 2)
                    crc.YesNoConditionOrResponseCode = new IDENTIFIER(arrSegmentData[2]);

                if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", crc.YesNoConditionOrResponseCode))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid YesNoConditionOrResponseCode=" + crc.YesNoConditionOrResponseCode + "\r\nSegment=" + segment));

                // ConditionIndicator1 is read when index 3 exists, even if it is empty, and is
                // validated in every case; indicators 2 to 5 below share the same code list.
                if (arrSegmentData.Length > 3)
                    crc.ConditionIndicator1 = new IDENTIFIER(arrSegmentData[3]);

                if (!IdentifierCodes.Code.Validate("ConditionIndicator", crc.ConditionIndicator1))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid ConditionIndicator1=" + crc.ConditionIndicator1 + "\r\nSegment=" + segment));

                // The optional indicators follow one pattern. For example, with '*' as separator,
                // 'CRC*A*B*C*D' gives five parts, so indicator 2 is read from index 4 and
                // indicators 3 to 5 stay unset with no error.
                if (arrSegmentData.Length > 4 && !string.IsNullOrEmpty(arrSegmentData[4]))
                {
                    crc.ConditionIndicator2 = new IDENTIFIER(arrSegmentData[4]);

                    if (!IdentifierCodes.Code.Validate("ConditionIndicator", crc.ConditionIndicator2))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid ConditionIndicator2=" + crc.ConditionIndicator2 + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 5 && !string.IsNullOrEmpty(arrSegmentData[5]))
                {
                    crc.ConditionIndicator3 = new IDENTIFIER(arrSegmentData[5]);

                    if (!IdentifierCodes.Code.Validate("ConditionIndicator", crc.ConditionIndicator3))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid ConditionIndicator3=" + crc.ConditionIndicator3 + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 6 && !string.IsNullOrEmpty(arrSegmentData[6]))
                {
                    crc.ConditionIndicator4 = new IDENTIFIER(arrSegmentData[6]);

                    if (!IdentifierCodes.Code.Validate("ConditionIndicator", crc.ConditionIndicator4))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid ConditionIndicator4=" + crc.ConditionIndicator4 + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 7 && !string.IsNullOrEmpty(arrSegmentData[7]))
                {
                    crc.ConditionIndicator5 = new IDENTIFIER(arrSegmentData[7]);

                    if (!IdentifierCodes.Code.Validate("ConditionIndicator", crc.ConditionIndicator5))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CRCManager - Invalid ConditionIndicator5=" + crc.ConditionIndicator5 + "\r\nSegment=" + segment));
                }
            }

            return crc;
        }
    }
}
