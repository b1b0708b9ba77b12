/*
 * Lists identification code qualifiers in a new _identifiers list. Each one says what kind of
 * identifier follows, such as EIN, SSN, member ID, payer ID, plan ID or NPI.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class IdentificationCodeQualifier : IDENTIFIER_LIST
    {
        public IdentificationCodeQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            // Numeric codes 24, 34 and 46 come first and are strings, like the letter codes that
            // follow.
            this._identifiers.Add(new IDENTIFIER("24", "Employers Identification Number"));
            this._identifiers.Add(new IDENTIFIER("34", "Social Security Number"));
            this._identifiers.Add(new IDENTIFIER("46", "Electronic Transmitter Identification Number"));
            this._identifiers.Add(new IDENTIFIER("AC", "Attachment Control Number"));
            this._identifiers.Add(new IDENTIFIER("II", "Standard Unique Health Identifier for each individual in the United States"));
            this._identifiers.Add(new IDENTIFIER("MI", "Member Identification Number"));
            this._identifiers.Add(new IDENTIFIER("PI", "Payor Identification"));
            this._identifiers.Add(new IDENTIFIER("XV", "Centers for Medicare and Medicaid Services PlanID"));
            // XV and XX are the two CMS-based qualifiers and are the last entries added.
            this._identifiers.Add(new IDENTIFIER("XX", "Centers for Medicare and Medicaid Services National Provider Identifier"));
        }
    }
}
