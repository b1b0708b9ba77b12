/*
 * Holds two entity type qualifiers in a new _identifiers list: "1" for a person and "2" for
 * anything else.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class EntityTypeQualifier : IDENTIFIER_LIST
    {
        public EntityTypeQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("1", "Person"));
            this._identifiers.Add(new IDENTIFIER("2", "Non-Person Entity"));
        }
    }
}
