/*
 * Holds the qualifiers that say which code system a diagnosis or related code comes from. The
 * constructor replaces _identifiers with a new list and adds eleven pairs in a fixed order.
 * ICD-10-CM and ICD-9-CM variants sit side by side.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class CodeListQualifierCode : IDENTIFIER_LIST
    {
        public CodeListQualifierCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            // The ICD-10-CM qualifiers are the ICD-9-CM ones with a leading "A": ABF/BF, ABJ/BJ,
            // ABK/BK and APR/PR. This means a code's length alone does not tell the two systems
            // apart; for example, "ABF" has three characters and "BF" has two.
            this._identifiers.Add(new IDENTIFIER("ABF", "International Classification of Diseases Clinical Modification (ICD-10-CM) Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("ABJ", "International Classification of Diseases Clinical Modification (ICD-10-CM) Admitting Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("ABK", "International Classification of Diseases Clinical Modification (ICD-10-CM) Principal Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("APR", "International Classification of Diseases Clinical Modification (ICD-10-CM) Patients Reason for Visit"));
            this._identifiers.Add(new IDENTIFIER("BF", "International Classification of Diseases Clinical Modification (ICD-9-CM) Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("BJ", "International Classification of Diseases Clinical Modification (ICD-9-CM) Admitting Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("BK", "International Classification of Diseases Clinical Modification (ICD-9-CM) Principal Diagnosis"));
            this._identifiers.Add(new IDENTIFIER("DR", "Diagnosis Related Group"));
            this._identifiers.Add(new IDENTIFIER("JP", "Universal National Tooth Designation System"));
            this._identifiers.Add(new IDENTIFIER("LOI", "Logical Observation Identifier Names and Codes"));
            // PR comes after LOI rather than next to its ICD-10 partner APR, so this list is not
            // sorted by code. Anything that relies on sorted order, such as a binary search, would
            // miss entries.
            this._identifiers.Add(new IDENTIFIER("PR", "International Classification of Diseases Clinical Modification (ICD-9-CM) Patients Reason for Visit"));
        }
    }
}
