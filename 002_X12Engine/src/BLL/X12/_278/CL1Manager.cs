/*
 * Turns one CL1 segment into a CL1 object by splitting it on the configured data element separator
 * and reading elements 1 to 4 by position. Each element is optional: a missing or empty element
 * leaves its property unset and adds no error. A present element is wrapped in IDENTIFIER and
 * checked against the code list named after the property. A failed check appends an AAA entry to
 * requestValidation instead of throwing, so the caller still gets a filled object and decides what
 * to do with the collected errors.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.7 CL1 - Institutional Claim Code
    public static class CL1Manager
    {
        public static CL1 Parse(string segment, ref List<AAA> requestValidation)
        {
            CL1 cl1 = new CL1();
            // Index 0 holds the segment id, so data starts at index 1. For example, with '*' as
            // separator, 'CL1**7' splits into three parts: index 1 is empty and skipped, index 2
            // is read, and indexes 3 and 4 fail the length tests.
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                if (arrSegmentData.Length > 1 && !string.IsNullOrEmpty(arrSegmentData[1]))
                {
                    cl1.AdmissionTypeCode = new IDENTIFIER(arrSegmentData[1]);

                    if (!IdentifierCodes.Code.Validate("AdmissionTypeCode", cl1.AdmissionTypeCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CL1Manager - Invalid AdmissionTypeCode=" + cl1.AdmissionTypeCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 2 && !string.IsNullOrEmpty(arrSegmentData[2]))
                {
                    cl1.AdmissionSourceCode = new IDENTIFIER(arrSegmentData[2]);

                    if (!IdentifierCodes.Code.Validate("AdmissionSourceCode", cl1.AdmissionSourceCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CL1Manager - Invalid AdmissionSourceCode=" + cl1.AdmissionSourceCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 3 && !string.IsNullOrEmpty(arrSegmentData[3]))
                {
                    cl1.PatientStatusCode = new IDENTIFIER(arrSegmentData[3]);

                    if (!IdentifierCodes.Code.Validate("PatientStatusCode", cl1.PatientStatusCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CL1Manager - Invalid PatientStatusCode=" + cl1.PatientStatusCode + "\r\nSegment=" + segment));
                }

                if (arrSegmentData.Length > 4 && !string.IsNullOrEmpty(arrSegmentData[4]))
                {
                    cl1.NursingHomeResidentialStatusCode = new IDENTIFIER(arrSegmentData[4]);

                    if (!IdentifierCodes.Code.Validate("NursingHomeResidentialStatusCode", cl1.NursingHomeResidentialStatusCode))
                        requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.CL1Manager - Invalid NursingHomeResidentialStatusCode=" + cl1.NursingHomeResidentialStatusCode + "\r\nSegment=" + segment));
                }
            }

            return cl1;
        }
    }
}
