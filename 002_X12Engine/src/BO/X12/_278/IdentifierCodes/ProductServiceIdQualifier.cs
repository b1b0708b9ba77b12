/*
 * Builds the table of seven qualifiers that say which coding system a product or service
 * identifier comes from, each a two-character code with its description.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ProductServiceIdQualifier : IDENTIFIER_LIST
    {
        public ProductServiceIdQualifier()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("AD","American Dental Association Codes"));
            _identifiers.Add(new IDENTIFIER("HC","Health Care Financing Administration Common Procedural Coding System (HCPCS) Codes"));
            _identifiers.Add(new IDENTIFIER("ID","International Classification of Diseases, 9th Revision, Clinical Modification (ICD-9-CM) - Procedure"));
            _identifiers.Add(new IDENTIFIER("IV","Home Infusion EDI Coalition (HIEC) Product/Service Code"));
            // N4 marks a National Drug Code in the 5-4-2 layout: eleven digits split into groups
            // of five, four and two.
            _identifiers.Add(new IDENTIFIER("N4","National Drug Code in 5-4-2 Format"));
            _identifiers.Add(new IDENTIFIER("WK","Advanced Billing Concepts (ABC) Codes"));
            _identifiers.Add(new IDENTIFIER("ZZ","Mutually Defined"));
        }
    }
}
