/*
 * Builds a table with a single entry, code X for the X12 standards committee, so X is the only
 * code it offers.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ResponsibleAgencyCode : IDENTIFIER_LIST
    {
        public ResponsibleAgencyCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("X","Accredited Standards Committee X12"));
        }
    }
}
