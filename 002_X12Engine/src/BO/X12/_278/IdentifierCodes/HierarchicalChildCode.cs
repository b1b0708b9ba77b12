/*
 * Holds the two hierarchical child codes: "0" when no subordinate HL segment follows and "1" when
 * one does.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class HierarchicalChildCode : IDENTIFIER_LIST
    {
        public HierarchicalChildCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("0", "No Subordinate HL Segment in This Hierarchical Structure"));
            this._identifiers.Add(new IDENTIFIER("1", "Additional Subordinate HL Data Segment in This Hierarchical Structure"));
        }
    }
}
