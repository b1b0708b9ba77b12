/*
 * Holds the two usage indicators, P for production and T for test, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class InterchangeUsageIndicator : IDENTIFIER_LIST
    {
        public InterchangeUsageIndicator()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("P", "Production Data"));
            this._identifiers.Add(new IDENTIFIER("T", "Test Data"));
        }
    }
}
