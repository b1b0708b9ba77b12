/*
 * Parses a PER contact segment into a PER object and offers lookups that pull an email, fax, phone
 * or URL out of its three qualifier/number pairs. Parse copies elements 1 through 9 by position.
 * It validates the contact function code unconditionally and each communication number qualifier
 * only when present, adding one requestValidation entry per failed check. The Get methods take a
 * parsed PER, scan pairs 1, 2 and 3 in order for a fixed qualifier, and return the paired number
 * or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class PERManager
    {
        public static PER Parse(string segment, ref List<AAA> requestValidation)
        {
            PER per = new PER();

            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                // The contact function code is wrapped whenever element 1 exists, and it is
                // validated even when it does not.
                if (elements.Length > 1)//Contact Function Code
                    per.ContactFunctionCode = new IDENTIFIER(elements[1]);
                if (!IdentifierCodes.Code.Validate("ContactFunctionCode", per.ContactFunctionCode))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PERManager - Invalid ContactFunctionCode=" + per.ContactFunctionCode + "\r\nSegment=" + segment));
                }
                if (elements.Length > 2)//Name
                    per.Name = elements[2];
                // Qualifiers and numbers alternate: element 3 qualifies 4, 5 qualifies 6, and 7
                // qualifies 8. An empty qualifier is not assigned, but its number is still copied.
                if (elements.Length > 3 && !string.IsNullOrEmpty(elements[3]))//CommunicationNumberQualifier1
                {
                    per.CommunicationNumberQualifier1 = new IDENTIFIER(elements[3]);
                    if (!IdentifierCodes.Code.Validate("CommunicationNumberQualifier", per.CommunicationNumberQualifier1))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PERManager - Invalid CommunicationNumberQualifier1=" + per.CommunicationNumberQualifier1 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 4)//CommunicationNumber1
                    per.CommunicationNumber1 = elements[4];
                if (elements.Length > 5 && !string.IsNullOrEmpty(elements[5]))//CommunicationNumberQualifier2
                {
                    per.CommunicationNumberQualifier2 = new IDENTIFIER(elements[5]);
                    if (!IdentifierCodes.Code.Validate("CommunicationNumberQualifier", per.CommunicationNumberQualifier2))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PERManager - Invalid CommunicationNumberQualifier2=" + per.CommunicationNumberQualifier2 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 6)//CommunicationNumber2
                    per.CommunicationNumber2 = elements[6];
                if (elements.Length > 7 && !string.IsNullOrEmpty(elements[7]))//CommunicationNumberQualifier3
                {
                    per.CommunicationNumberQualifier3 = new IDENTIFIER(elements[7]);
                    if (!IdentifierCodes.Code.Validate("CommunicationNumberQualifier", per.CommunicationNumberQualifier3))
                    {
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.PERManager - Invalid CommunicationNumberQualifier3=" + per.CommunicationNumberQualifier3 + "\r\nSegment=" + segment));
                    }
                }
                if (elements.Length > 8)//CommunicationNumber3
                    per.CommunicationNumber3 = elements[8];
                // Element 9 is stored as text; later elements are ignored.
                if (elements.Length > 9)//ContactInquiryReference
                    per.ContactInquiryReference = elements[9];
            }
            return per;
        }
        /// <summary>
        /// Returns the number paired with the first qualifier equal to EM, so PER*IC*X*TE*1*EM*2
        /// yields 2. The comparison is exact and case-sensitive. A null PER, no match, or any
        /// exception during the lookup, such as reading Code from a null qualifier, gives an empty
        /// string.
        /// </summary>
        public static string GetEmail(PER per)
        {
            try
            {
                if(per == null)
                    return "";
                if (per.CommunicationNumberQualifier1.Code == "EM")
                    return per.CommunicationNumber1;
                else if (per.CommunicationNumberQualifier2.Code == "EM")
                    return per.CommunicationNumber2;
                else if (per.CommunicationNumberQualifier3.Code == "EM")
                    return per.CommunicationNumber3;
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Same scan as GetEmail, matching FX for fax numbers.
        /// </summary>
        public static string GetFax(PER per)
        {
            try
            {
                if (per == null)
                    return "";
                if (per.CommunicationNumberQualifier1.Code == "FX")
                    return per.CommunicationNumber1;
                else if (per.CommunicationNumberQualifier2.Code == "FX")
                    return per.CommunicationNumber2;
                else if (per.CommunicationNumberQualifier3.Code == "FX")
                    return per.CommunicationNumber3;
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Same scan, matching TE. With both TE and EM qualifiers present, this returns the number
        /// from whichever slot holds TE.
        /// </summary>
        public static string GetPhone(PER per)
        {
            try
            {
                if (per == null)
                    return "";
                if (per.CommunicationNumberQualifier1.Code == "TE")
                    return per.CommunicationNumber1;
                else if (per.CommunicationNumberQualifier2.Code == "TE")
                    return per.CommunicationNumber2;
                else if (per.CommunicationNumberQualifier3.Code == "TE")
                    return per.CommunicationNumber3;
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Same scan, matching UR. A missing URL and a failed lookup both come back as an empty
        /// string, so callers cannot tell them apart.
        /// </summary>
        public static string GetUrl(PER per)
        {
            try
            {
                if (per == null)
                    return "";
                if (per.CommunicationNumberQualifier1.Code == "UR")
                    return per.CommunicationNumber1;
                else if (per.CommunicationNumberQualifier2.Code == "UR")
                    return per.CommunicationNumber2;
                else if (per.CommunicationNumberQualifier3.Code == "UR")
                    return per.CommunicationNumber3;
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
