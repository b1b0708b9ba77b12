/*
 * Builds the table of 25 qualifiers that say what kind of reference number follows them, such as a
 * license, policy, tax or network number. Each entry pairs a code with its description. Most codes
 * have two characters, and one has three.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ReferenceIdentificationQualifier : IDENTIFIER_LIST
    {
        public ReferenceIdentificationQualifier()
        {
            _identifiers = new List<IDENTIFIER>();
            // Entries are not in string order: 28 comes first although 0B would sort ahead of it,
            // so the list should not be treated as sorted.
            _identifiers.Add(new IDENTIFIER("28","Employee Identification Number"));
            _identifiers.Add(new IDENTIFIER("0B","State License Number"));
            _identifiers.Add(new IDENTIFIER("1G","Provider UPIN Number"));
            _identifiers.Add(new IDENTIFIER("1J","Facility ID Number"));
            _identifiers.Add(new IDENTIFIER("1L","Group or Policy Number"));
            _identifiers.Add(new IDENTIFIER("3L","Branch Identifier"));
            _identifiers.Add(new IDENTIFIER("6P","Group Number"));
            _identifiers.Add(new IDENTIFIER("BB","Authorization Number"));
            _identifiers.Add(new IDENTIFIER("DP","Department Number"));
            // EI, for an employer's number, and TJ, for a federal taxpayer's number, are distinct
            // codes, and each keeps its own entry.
            _identifiers.Add(new IDENTIFIER("EI","Employers Identification Number"));
            _identifiers.Add(new IDENTIFIER("EJ","Patient Account Number"));
            _identifiers.Add(new IDENTIFIER("F6","Health Insurance Claim Number"));
            _identifiers.Add(new IDENTIFIER("G5","Provider Site Number"));
            _identifiers.Add(new IDENTIFIER("HJ","Identity Card Number"));
            _identifiers.Add(new IDENTIFIER("IG","Insurance Policy Number"));
            _identifiers.Add(new IDENTIFIER("N5","Provider Plan Network Identification Number"));
            _identifiers.Add(new IDENTIFIER("N6","Plan Network Identification Number"));
            _identifiers.Add(new IDENTIFIER("N7","Facility Network Identification Number"));
            _identifiers.Add(new IDENTIFIER("NQ","Medicaid Recipient Identification Number"));
            _identifiers.Add(new IDENTIFIER("NT","Administrators Reference Number"));
            // PXC is the only three-character code, so code lengths in this table run from two to
            // three.
            _identifiers.Add(new IDENTIFIER("PXC","Health Care Provider Taxonomy Code"));
            _identifiers.Add(new IDENTIFIER("SY","Social Security Number"));
            _identifiers.Add(new IDENTIFIER("TJ","Federal Taxpayers Identification Number"));
            _identifiers.Add(new IDENTIFIER("ZH","Carrier Assigned Reference Number"));
            // ZZ leaves the meaning to be agreed between the trading partners.
            _identifiers.Add(new IDENTIFIER("ZZ","Mutually Defined"));
        }
    }
}
