/*
 * Parses an NM1 name segment into an NM1 object, reading elements 1 through 12 by position. The
 * five code elements are wrapped in IDENTIFIER and validated whether or not their position exists,
 * and each failure adds its own entry to requestValidation. Name parts and the identification code
 * are copied as text without checks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class NM1Manager
    {
        /// <summary>
        /// Failures never abort parsing. One segment can add up to five entries, one for each code
        /// check.
        /// </summary>
        public static NM1 Parse(string segment, ref List<AAA> requestValidation)
        {
            NM1 nm1 = new NM1();

            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                if (elements.Length > 1)//Entity Identifier Code ([1] {1P,77,IL,PR,FA,QC,SJ})
                    nm1.EntityIdentifierCode = new IDENTIFIER(elements[1]);
                // The check sits outside the length guard, so a segment holding only its ID still
                // validates the EntityIdentifierCode the constructor left.
                if (!IdentifierCodes.Code.Validate("EntityIdentifierCode", nm1.EntityIdentifierCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.NM1Manager - Invalid EntityIdentifierCode=" + nm1.EntityIdentifierCode + "\r\nSegment=" + segment));
                }
                if (elements.Length > 2)//Entity Type Qualifier ([1] {1,2})
                    nm1.EntityTypeQualifier = new IDENTIFIER(elements[2]);
                if (!IdentifierCodes.Code.Validate("EntityTypeQualifier", nm1.EntityTypeQualifier))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.NM1Manager - Invalid EntityTypeQualifier=" + nm1.EntityTypeQualifier + "\r\nSegment=" + segment));
                }
                if (elements.Length > 3)//Name Last or Organization Name
                    nm1.NameLastOrOrganizationName = elements[3];
                if (elements.Length > 4)//Name First
                    nm1.NameFirst = elements[4];
                if (elements.Length > 5)//Name Middle
                    nm1.NameMiddle = elements[5];
                if (elements.Length > 6)//Name Prefix
                    nm1.NamePrefix = elements[6];
                if (elements.Length > 7)//Name Suffix
                    nm1.NameSuffix = elements[7];

                // Element 8 qualifies the identification code in element 9. Only the qualifier is
                // checked, and the code itself is stored as given.
                if (elements.Length > 8)//Identifier Code Qualifier ([1] {24,34,46,AC,II,MI,PI,XV,XX})
                    nm1.IdentificationCodeQualifier = new IDENTIFIER(elements[8]);
                if (!IdentifierCodes.Code.Validate("IdentificationCodeQualifier", nm1.IdentificationCodeQualifier))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.NM1Manager - Invalid IdentificationCodeQualifier([8] {24,34,46,AC,II,MI,PI,XV,XX})=" + nm1.IdentificationCodeQualifier + "\r\nSegment=" + segment));
                }

                if (elements.Length > 9)//Identification Code
                    nm1.IdentificationCode = elements[9];

                if (elements.Length > 10)//Entity Relationship Code ([1] {QD,41,FA})
                    nm1.EntityRelationshipCode = new IDENTIFIER(elements[10]);
                if (!IdentifierCodes.Code.Validate("EntityRelationshipCode", nm1.EntityRelationshipCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.NM1Manager - Invalid EntityRelationshipCode=" + nm1.EntityRelationshipCode + "\r\nSegment=" + segment));
                }
                // Element 11 is validated against the same EntityIdentifierCode list used for
                // element 1, so both share one set of accepted values.
                if (elements.Length > 11)//Entity Identifier Code ([2] {2B,2C,61})
                    nm1.EntityIdentifierCode2 = new IDENTIFIER(elements[11]);
                if (!IdentifierCodes.Code.Validate("EntityIdentifierCode", nm1.EntityIdentifierCode2))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.NM1Manager - Invalid EntityIdentifierCode2=" + nm1.EntityIdentifierCode2 + "\r\nSegment=" + segment));
                }
                // The last element read goes into a separate second-name property, leaving the
                // name from element 3 intact.
                if (elements.Length > 12)//Name Last or Organization Name
                    nm1.NameLastOrOrganizationName2 = elements[12];
            }
            return nm1;
        }
    }
}
