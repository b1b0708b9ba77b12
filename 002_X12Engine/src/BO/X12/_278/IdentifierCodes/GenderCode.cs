/*
 * Holds three gender codes, F, M and U, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class GenderCode : IDENTIFIER_LIST
    {
        public GenderCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("F", "Female"));
            this._identifiers.Add(new IDENTIFIER("M", "Male"));
            this._identifiers.Add(new IDENTIFIER("U", "Unknown"));
        }
    }
}
