/*
 * Builds a two-entry table telling whether a prosthesis, crown or inlay is placed for the first
 * time (I) or replaces an earlier one (R).
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ProsthesisCrownOrInlayCode : IDENTIFIER_LIST
    {
        public ProsthesisCrownOrInlayCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("I","Initial Placement"));
            _identifiers.Add(new IDENTIFIER("R","Replacement"));
        }
    }
}
