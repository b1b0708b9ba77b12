/*
 * Parses a PWK paperwork segment into a PWK object, reading elements 1 through 9. The report type
 * and transmission codes are always validated. The entity identifier, identification code
 * qualifier and request category code are validated only when present and non-empty. Each failure
 * adds one requestValidation entry without stopping the parse.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class PWKManager
    {
        public static PWK Parse(string segment, ref List<AAA> requestValidation)
        {
            PWK pwk = new PWK();

            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                if (elements.Length > 1)//Report Type Code
                    pwk.ReportTypeCode = new IDENTIFIER(elements[1]);
                // Validate is reached even when element 1 is missing, so a bare segment ID still
                // checks the ReportTypeCode the constructor left. The same holds for element 2
                // below.
                if (!IdentifierCodes.Code.Validate("ReportTypeCode", pwk.ReportTypeCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PWKManager - Invalid ReportTypeCode=" + pwk.ReportTypeCode + "\r\nSegment=" + segment));
                }
                if (elements.Length > 2)//Report Transmission Code
                    pwk.ReportTransmissionCode = new IDENTIFIER(elements[2]);
                if (!IdentifierCodes.Code.Validate("ReportTransmissionCode", pwk.ReportTransmissionCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PWKManager - Invalid ReportTransmissionCode=" + pwk.ReportTransmissionCode + "\r\nSegment=" + segment));
                }
                // The copy count goes through Utils.ParseInt whenever the position exists,
                // including when the element is empty.
                if (elements.Length > 3)//Report Copies Needed
                    pwk.ReportCopiesNeeded = Utils.ParseInt(elements[3]);
                if (elements.Length > 4 && !string.IsNullOrEmpty(elements[4]))//Entity Identifier Code
                {
                    pwk.EntityIdentifierCode = new IDENTIFIER(elements[4]);
                    if (!IdentifierCodes.Code.Validate("EntityIdentifierCode", pwk.EntityIdentifierCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PWKManager - Invalid EntityIdentifierCode=" + pwk.EntityIdentifierCode + "\r\nSegment=" + segment));
                    }
                }
                // Element 5 qualifies the identification code in element 6, which is stored as
                // text without a check.
                if (elements.Length > 5 && !string.IsNullOrEmpty(elements[5]))//Identification Code Qualifier
                {
                    pwk.IdentificationCodeQualifier = new IDENTIFIER(elements[5]);
                    if (!IdentifierCodes.Code.Validate("IdentificationCodeQualifier", pwk.IdentificationCodeQualifier))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PWKManager - Invalid IdentificationCodeQualifier=" + pwk.IdentificationCodeQualifier + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 6)//Identification Code
                    pwk.IdentificationCode = elements[6];
                if (elements.Length > 7)//Description
                    pwk.Description = elements[7];
                // Element 8 is handed whole to the ACTIONS_INDICATED constructor, even when empty,
                // and is not validated here.
                if (elements.Length > 8)//Actions Indicated
                    pwk.ActionsIndicated = new ACTIONS_INDICATED(elements[8]);
                // RequestCategoryCode is the last element read; anything after element 9 is
                // ignored.
                if (elements.Length > 9 && !string.IsNullOrEmpty(elements[9]))//Request Category Code
                {
                    pwk.RequestCategoryCode = new IDENTIFIER(elements[9]);
                    if (!IdentifierCodes.Code.Validate("RequestCategoryCode", pwk.RequestCategoryCode))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PWKManager - Invalid RequestCategoryCode=" + pwk.RequestCategoryCode + "\r\nSegment=" + segment));
                    }
                }
            }
            return pwk;
        }
    }
}
