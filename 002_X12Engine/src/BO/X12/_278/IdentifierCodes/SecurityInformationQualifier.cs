/*
 * Builds a two-entry table: 00 when no security information is present and 01 for a password. Both
 * codes keep their leading zero.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class SecurityInformationQualifier : IDENTIFIER_LIST
    {
        public SecurityInformationQualifier()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("00","No Security Information Present"));
            _identifiers.Add(new IDENTIFIER("01","Password"));
        }
    }
}
