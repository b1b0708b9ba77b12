/*
 * Builds a CR6 object from one raw CR6 segment, reading elements 1 through 21 by position after
 * splitting on the configured element separator. Each date element is stored twice. One copy is
 * the result of Utils.ParseDate with the yyyyMMdd pattern, and the other is the untouched text in
 * the matching DateNString property, so the input survives whatever the parse returns. Code
 * elements are wrapped in IDENTIFIER and checked against a named list. Each failed check adds an
 * entry to requestValidation while parsing carries on to the end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class CR6Manager
    {
        /// <summary>
        /// Only elements present in the split array are read; missing trailing elements leave their
        /// properties at the CR6 defaults. The caller's list gains zero or more entries and is
        /// never cleared.
        /// </summary>
        public static CR6 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR6 cr6 = new CR6();

            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                // PrognosisCode is wrapped whenever element 1 exists, even if it is empty. The
                // check below runs regardless, so a segment with no element 1 still validates the
                // value the constructor left.
                if (elements.Length > 1)//Prognosis Code
                    cr6.PrognosisCode = new IDENTIFIER(elements[1]);
                if (!IdentifierCodes.Code.Validate("PrognosisCode", cr6.PrognosisCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid PrognosisCode=" + cr6.PrognosisCode + "\r\nSegment=" + segment));
                }
                // Dates are read only when non-empty. An omitted date leaves both the parsed and
                // the string property untouched instead of storing an empty string.
                if (elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))//Date 1
                {
                    cr6.Date1 = Utils.ParseDate(elements[2], "yyyyMMdd");
                    cr6.Date1String = elements[2];
                }
                if (elements.Length > 3 && !string.IsNullOrEmpty(elements[3]))//Date Time Period Format Qualifier 1
                {
                    cr6.DateTimePeriodFormatQualifier1 = new IDENTIFIER(elements[3]);
                    if (!IdentifierCodes.Code.Validate("DateTimePeriodFormatQualifier", cr6.DateTimePeriodFormatQualifier1))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid DateTimePeriodFormatQualifier1=" + cr6.DateTimePeriodFormatQualifier1 + "\r\nSegment=" + segment));
                    }
                }
                // The period value is kept as raw text and never parsed, whatever qualifier
                // element 3 holds.
                if (elements.Length > 4)//Date Time Period 1
                    cr6.DateTimePeriod1 = elements[4];
                if (elements.Length > 5 && !string.IsNullOrEmpty(elements[5]))//Date 2
                {
                    cr6.Date2 = Utils.ParseDate(elements[5], "yyyyMMdd");
                    cr6.Date2String = elements[5];
                }
                if (elements.Length > 6 && !string.IsNullOrEmpty(elements[6]))//Yes No Condition Or Response Code 1
                {
                    cr6.YesNoConditionOrResponseCode1 = new IDENTIFIER(elements[6]);
                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", cr6.YesNoConditionOrResponseCode1))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid YesNoConditionOrResponseCode1=" + cr6.YesNoConditionOrResponseCode1 + "\r\nSegment=" + segment));
                    }
                }
                // Unlike element 6, the second yes/no code and the certification type in element 8
                // are wrapped whenever their positions exist and are validated unconditionally. An
                // empty element 7 or 8 is therefore still sent to Validate.
                if (elements.Length > 7)//Yes No Condition Or Response Code 2
                    cr6.YesNoConditionOrResponseCode2 = new IDENTIFIER(elements[7]);
                if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", cr6.YesNoConditionOrResponseCode2))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid YesNoConditionOrResponseCode2=" + cr6.YesNoConditionOrResponseCode2 + "\r\nSegment=" + segment));
                }
                if (elements.Length > 8)//Certification Type Code
                    cr6.CertificationTypeCode = new IDENTIFIER(elements[8]);
                if (!IdentifierCodes.Code.Validate("CertificationTypeCode", cr6.CertificationTypeCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid CertificationTypeCode=" + cr6.CertificationTypeCode + "\r\nSegment=" + segment));
                }
                if (elements.Length > 9 && !string.IsNullOrEmpty(elements[9]))//Date 3
                {
                    cr6.Date3 = Utils.ParseDate(elements[9], "yyyyMMdd");
                    cr6.Date3String = elements[9];
                }
                // Element 10 is checked against the ProductServiceIdQualifier list, but the code
                // value in element 11 is stored as text with no check.
                if (elements.Length > 10 && !string.IsNullOrEmpty(elements[10]))//Product Service ID Qualifier
                {
                    cr6.ProductServiceIdQualifier = new IDENTIFIER(elements[10]);
                    if (!IdentifierCodes.Code.Validate("ProductServiceIdQualifier", cr6.ProductServiceIdQualifier))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid ProductServiceIdQualifier=" + cr6.ProductServiceIdQualifier + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 11)//Medical Code Value
                    cr6.MedicalCodeValue = elements[11];
                if (elements.Length > 12 && !string.IsNullOrEmpty(elements[12]))//Date 4
                {
                    cr6.Date4 = Utils.ParseDate(elements[12], "yyyyMMdd");
                    cr6.Date4String = elements[12];
                }
                if (elements.Length > 13 && !string.IsNullOrEmpty(elements[13]))//Date 5
                {
                    cr6.Date5 = Utils.ParseDate(elements[13], "yyyyMMdd");
                    cr6.Date5String = elements[13];
                }
                if (elements.Length > 14 && !string.IsNullOrEmpty(elements[14]))//Date 6
                {
                    cr6.Date6 = Utils.ParseDate(elements[14], "yyyyMMdd");
                    cr6.Date6String = elements[14];
                }
                // The second qualifier uses the same DateTimePeriodFormatQualifier list as element
                // 3, and each slot is validated independently.
                if (elements.Length > 15 && !string.IsNullOrEmpty(elements[15]))//Date Time Period Format Qualifier 2
                {
                    cr6.DateTimePeriodFormatQualifier2 = new IDENTIFIER(elements[15]);
                    if (!IdentifierCodes.Code.Validate("DateTimePeriodFormatQualifier", cr6.DateTimePeriodFormatQualifier2))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid DateTimePeriodFormatQualifier2=" + cr6.DateTimePeriodFormatQualifier2 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 16)//Date Time Period 2
                    cr6.DateTimePeriod2 = elements[16];
                // PatientLocationCode is validated only when it is present and non-empty.
                if (elements.Length > 17 && !string.IsNullOrEmpty(elements[17]))//Patient Location Code
                {
                    cr6.PatientLocationCode = new IDENTIFIER(elements[17]);
                    if (!IdentifierCodes.Code.Validate("PatientLocationCode", cr6.PatientLocationCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CR6Manager - Invalid PatientLocationCode=" + cr6.PatientLocationCode + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 18 && !string.IsNullOrEmpty(elements[18]))//Date 7
                {
                    cr6.Date7 = Utils.ParseDate(elements[18], "yyyyMMdd");
                    cr6.Date7String = elements[18];
                }
                if (elements.Length > 19 && !string.IsNullOrEmpty(elements[19]))//Date 8
                {
                    cr6.Date8 = Utils.ParseDate(elements[19], "yyyyMMdd");
                    cr6.Date8String = elements[19];
                }
                if (elements.Length > 20 && !string.IsNullOrEmpty(elements[20]))//Date 9
                {
                    cr6.Date9 = Utils.ParseDate(elements[20], "yyyyMMdd");
                    cr6.Date9String = elements[20];
                }
                // Element 21 is the last one read; any further elements are ignored.
                if (elements.Length > 21 && !string.IsNullOrEmpty(elements[21]))//Date 10
                {
                    cr6.Date10 = Utils.ParseDate(elements[21], "yyyyMMdd");
                    cr6.Date10String = elements[21];
                }
            }
            // Callers learn about invalid codes only through requestValidation. The returned
            // object looks the same whether or not any check failed.
            return cr6;
        }
    }
}
