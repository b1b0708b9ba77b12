/*
 * Holds four individual relationship codes in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class IndividualRelationshipCode : IDENTIFIER_LIST
    {
        public IndividualRelationshipCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("01", "Spouse"));
            // 18 means the person is the subscriber; "01" keeps its leading zero while "18" and
            // "19" need none.
            this._identifiers.Add(new IDENTIFIER("18", "Self"));
            this._identifiers.Add(new IDENTIFIER("19", "Child"));
            this._identifiers.Add(new IDENTIFIER("G8", "Other Relationship"));
        }
    }
}
