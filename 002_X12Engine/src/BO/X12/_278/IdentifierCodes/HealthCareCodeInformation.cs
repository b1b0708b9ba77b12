/*
 * Lists the code-system qualifiers for health care code information in a new _identifiers list.
 * Its nine codes are a subset of the codes in CodeListQualifierCode, but some descriptions differ
 * in wording.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class HealthCareCodeInformation : IDENTIFIER_LIST
    {
        public HealthCareCodeInformation()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("ABF", "International Classification of Diseases Clinical Modification (ICD-10-CM) Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("ABJ", "International Classification of Diseases Clinical Modification (ICD-10-CM) Admitting Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("ABK", "International Classification of Diseases Clinical Modification (ICD-10-CM) Principal Diagnosis"));
            // The \' escape in a C# string is simply an apostrophe. The stored text reads
            // "Patient's", while the APR text in CodeListQualifierCode has no apostrophe and ends
            // differently, so the two lists cannot be matched on description.
            this._identifiers.Add(new IDENTIFIER("APR", "International Classification of Diseases Clinical Modification (ICD-10-CM) Patient\'s Reason for Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("BF", "International Classification of Diseases Clinical Modification (ICD-9-CM) Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("BJ", "International Classification of Diseases Clinical Modification (ICD-9-CM) Admitting Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("BK", "International Classification of Diseases Clinical Modification (ICD-9-CM) Principal Diagnosis"));
            // DR's description here adds "(DRG)", unlike the DR text in CodeListQualifierCode.
            // Only the code string is shared between the two lists.
            this._identifiers.Add(new IDENTIFIER("DR", "Diagnosis related Group (DRG)"));
            this._identifiers.Add(new IDENTIFIER("PR", "International Classification of Diseases Clinical Modification (ICD-9-CM) Patient\'s Reason for Visit"));
        }
    }
}
