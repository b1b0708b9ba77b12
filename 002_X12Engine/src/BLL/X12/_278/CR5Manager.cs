/*
 * Turns one raw CR5 segment into a CR5 object by splitting it on the configured element separator
 * and reading elements 1 through 18 by position. Quantities go through Utils.ParseDecimal,
 * descriptions are kept as text, and code elements are wrapped in IDENTIFIER and checked with
 * IdentifierCodes.Code.Validate against a named code list. A failed check does not stop parsing.
 * It adds an entry to the caller's requestValidation list, so one call can add several entries,
 * and the CR5 is returned either way.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class CR5Manager
    {
        /// <summary>
        /// Index 0 holds the segment ID and data elements start at index 1. A position past the end
        /// of the split array leaves its property at the CR5 default. The caller's list is only
        /// appended to and never cleared, so entries from earlier segments stay in it.
        /// </summary>
        public static CR5 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR5 cr5 = new CR5();

            // String.Split returns at least one item even for an empty string, so the guard below
            // passes for any non-null segment. A null segment throws here before anything is added
            // to the list.
            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                // Optional codes like this one are wrapped and validated only when the element
                // exists and is non-empty. An omitted element, written as two separators in a row,
                // therefore adds nothing to the validation list.
                if (elements.Length > 1 && !string.IsNullOrEmpty(elements[1]))//Certification Type Code
                {
                    cr5.CertificationTypeCode = new IDENTIFIER(elements[1]);
                    if (!IdentifierCodes.Code.Validate("CertificationTypeCode", cr5.CertificationTypeCode))
                    {
                        // The message carries the rejected value and the full segment text so the
                        // entry can be traced back to its input. The three leading arguments are
                        // the same for every check in this parser.
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid CertificationTypeCode=" + cr5.CertificationTypeCode + "\r\nSegment=" + segment));
                    }
                }
                // Quantities are parsed whenever the position exists, even if it is empty, so
                // whatever ParseDecimal returns for an empty string lands in the property.
                if (elements.Length > 2)//Quantity 1
                    cr5.Quantity1 = Utils.ParseDecimal(elements[2]);
                if (elements.Length > 3)//Oxygen Equipment Type Code 1
                    cr5.OxygenEquipmentTypeCode1 = new IDENTIFIER(elements[3]);
                // Unlike the guarded codes, this check runs even when element 3 is absent. A short
                // segment still reaches Validate with the value the constructor left, and an empty
                // element 3 is wrapped and validated too.
                if (!IdentifierCodes.Code.Validate("OxygenEquipmentTypeCode", cr5.OxygenEquipmentTypeCode1))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenEquipmentTypeCode1=" + cr5.OxygenEquipmentTypeCode1 + "\r\nSegment=" + segment));
                }
                if (elements.Length > 4 && !string.IsNullOrEmpty(elements[4]))//Oxygen Equipment Type Code 2
                {
                    cr5.OxygenEquipmentTypeCode2 = new IDENTIFIER(elements[4]);
                    if (!IdentifierCodes.Code.Validate("OxygenEquipmentTypeCode", cr5.OxygenEquipmentTypeCode2))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenEquipmentTypeCode2=" + cr5.OxygenEquipmentTypeCode2 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 5)//Description 1
                    cr5.Description1 = elements[5];
                if (elements.Length > 6)//Quantity 2
                    cr5.Quantity2 = Utils.ParseDecimal(elements[6]);
                if (elements.Length > 7)//Quantity 3
                    cr5.Quantity3 = Utils.ParseDecimal(elements[7]);
                if (elements.Length > 8)//Quantity 4
                    cr5.Quantity4 = Utils.ParseDecimal(elements[8]);
                if (elements.Length > 9)//Description 2
                    cr5.Description2 = elements[9];
                if (elements.Length > 10)//Quantity 5
                    cr5.Quantity5 = Utils.ParseDecimal(elements[10]);
                if (elements.Length > 11)//Quantity 6
                    cr5.Quantity6 = Utils.ParseDecimal(elements[11]);
                // Elements 12 to 15 are four slots checked against the same
                // OxygenTestConditionCode list. Each slot is validated on its own, so two bad
                // slots produce two entries.
                if (elements.Length > 12 && !string.IsNullOrEmpty(elements[12]))//Oxygen Test Condition Code 1
                {
                    cr5.OxygenTestConditionCode1 = new IDENTIFIER(elements[12]);
                    if (!IdentifierCodes.Code.Validate("OxygenTestConditionCode", cr5.OxygenTestConditionCode1))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenTestConditionCode1=" + cr5.OxygenTestConditionCode1 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 13 && !string.IsNullOrEmpty(elements[13]))//Oxygen Test Condition Code 2
                {
                    cr5.OxygenTestConditionCode2 = new IDENTIFIER(elements[13]);
                    if (!IdentifierCodes.Code.Validate("OxygenTestConditionCode", cr5.OxygenTestConditionCode2))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenTestConditionCode2=" + cr5.OxygenTestConditionCode2 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 14 && !string.IsNullOrEmpty(elements[14]))//Oxygen Test Condition Code 3
                {
                    cr5.OxygenTestConditionCode3 = new IDENTIFIER(elements[14]);
                    if (!IdentifierCodes.Code.Validate("OxygenTestConditionCode", cr5.OxygenTestConditionCode3))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenTestConditionCode3=" + cr5.OxygenTestConditionCode3 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 15 && !string.IsNullOrEmpty(elements[15]))//Oxygen Test Condition Code 4
                {
                    cr5.OxygenTestConditionCode4 = new IDENTIFIER(elements[15]);
                    if (!IdentifierCodes.Code.Validate("OxygenTestConditionCode", cr5.OxygenTestConditionCode4))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenTestConditionCode4=" + cr5.OxygenTestConditionCode4 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 16)//Quantity 7
                    cr5.Quantity7 = Utils.ParseDecimal(elements[16]);
                // Like element 3, the delivery system code is wrapped whenever its position
                // exists, and the check below runs unconditionally.
                if (elements.Length > 17)//Oxygen Delivery System Code
                    cr5.OxygenDeliverySystemCode = new IDENTIFIER(elements[17]);
                if (!IdentifierCodes.Code.Validate("OxygenDeliverySystemCode", cr5.OxygenDeliverySystemCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenDeliverySystemCode=" + cr5.OxygenDeliverySystemCode + "\r\nSegment=" + segment));
                }
                // Element 18 is the last one read; anything after it in the segment is ignored.
                if (elements.Length > 18 && !string.IsNullOrEmpty(elements[18]))//Oxygen Equipment Type Code 3
                {
                    cr5.OxygenEquipmentTypeCode3 = new IDENTIFIER(elements[18]);
                    if (!IdentifierCodes.Code.Validate("OxygenEquipmentTypeCode", cr5.OxygenEquipmentTypeCode3))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR5Manager - Invalid OxygenEquipmentTypeCode3=" + cr5.OxygenEquipmentTypeCode3 + "\r\nSegment=" + segment));
                    }
                }
            }
            // The object comes back even when entries were added, so callers must inspect
            // requestValidation to learn whether the segment passed.
            return cr5;
        }
    }
}
