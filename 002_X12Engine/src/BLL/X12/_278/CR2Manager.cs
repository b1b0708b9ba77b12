/*
 * Maps one CR2 segment onto a CR2 object, reading elements by position after splitting on the
 * configured separator. Count uses Utils.ParseInt and the quantities use Utils.ParseDecimal. Coded
 * elements become IDENTIFIER values validated against named code lists, and each failure is
 * appended to requestValidation as an AAA entry that quotes the whole segment. Optional codes are
 * checked only when present and non-empty, while NatureOfConditionCode and the first yes/no code
 * are always checked.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.9 CR2 - Spinal Manipulation Service Information
    public static class CR2Manager
    {
        public static CR2 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR2 cr2 = new CR2();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                // Numeric elements are parsed whenever their index exists, so an empty element is
                // still passed to the parser.
                if (arrSegmentData.Length > 1)
                    cr2.Count = X12Engine.Utils.ParseInt(arrSegmentData[1]);

                if (arrSegmentData.Length > 2)
                    cr2.Quantity1 = X12Engine.Utils.ParseDecimal(arrSegmentData[2]);

                if (arrSegmentData.Length > 3 && !string.IsNullOrEmpty(arrSegmentData[3]))
                {
                    cr2.SubluxationLevelCode1 = new IDENTIFIER(arrSegmentData[3]);

                    if (!IdentifierCodes.Code.Validate("SubluxationLevelCode", cr2.SubluxationLevelCode1))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR2Manager - Invalid SubluxationLevelCode1=" + cr2.SubluxationLevelCode1 + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 4 && !string.IsNullOrEmpty(arrSegmentData[4]))
                {
                    cr2.SubluxationLevelCode2 = new IDENTIFIER(arrSegmentData[4]);

                    if (!IdentifierCodes.Code.Validate("SubluxationLevelCode", cr2.SubluxationLevelCode2))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR2Manager - Invalid SubluxationLevelCode2=" + cr2.SubluxationLevelCode2 + "\r\nSegment=" + segment));
                }

                // Index 5 is not read; the next element mapped after index 4 is index 6.
                if (arrSegmentData.Length > 6)
                    cr2.Quantity2 = X12Engine.Utils.ParseDecimal(arrSegmentData[6]);

                if (arrSegmentData.Length > 7)
                    cr2.Quantity3 = X12Engine.Utils.ParseDecimal(arrSegmentData[7]);

                if (arrSegmentData.Length > 8)
                    cr2.NatureOfConditionCode = new IDENTIFIER(arrSegmentData[8]);

                // This check runs even when the segment has fewer than nine parts, so
                // NatureOfConditionCode is validated in whatever state the CR2 constructor left
                // it, and a short segment can still add an error here.
                if (!IdentifierCodes.Code.Validate("NatureOfConditionCode", cr2.NatureOfConditionCode))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR2Manager - Invalid NatureOfConditionCode=" + cr2.NatureOfConditionCode + "\r\nSegment=" + segment));

                if (arrSegmentData.Length > 9)
                    cr2.YesNoConditionOrResponseCode1 = new IDENTIFIER(arrSegmentData[9]);

                // The same rule as for NatureOfConditionCode applies: the code is validated
                // whether or not index 9 existed.
                if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", cr2.YesNoConditionOrResponseCode1))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR2Manager - Invalid YesNoConditionOrResponseCode1=" + cr2.YesNoConditionOrResponseCode1 + "\r\nSegment=" + segment));

                if (arrSegmentData.Length > 10)
                    cr2.Description1 = arrSegmentData[10];

                if (arrSegmentData.Length > 11)
                    cr2.Description2 = arrSegmentData[11];

                // The second yes/no code uses the same code list as the first but, unlike it, is
                // skipped entirely when index 12 is missing or empty.
                if (arrSegmentData.Length > 12 && !string.IsNullOrEmpty(arrSegmentData[12]))
                {
                    cr2.YesNoConditionOrResponseCode2 = new IDENTIFIER(arrSegmentData[12]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", cr2.YesNoConditionOrResponseCode2))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR2Manager - Invalid YesNoConditionOrResponseCode2=" + cr2.YesNoConditionOrResponseCode2 + "\r\nSegment=" + segment));
                }
            }

            return cr2;
        }
    }
}
