/*
 * Holds two location qualifiers, B1 and DP, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class LocationQualifier : IDENTIFIER_LIST
    {
        public LocationQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("B1", "Branch"));
            this._identifiers.Add(new IDENTIFIER("DP", "Department"));
        }
    }
}
