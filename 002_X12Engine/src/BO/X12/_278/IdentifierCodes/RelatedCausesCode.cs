/*
 * Builds a three-entry table of what a condition is related to: an auto accident (AA), another
 * responsible party (AP) or employment (EM).
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class RelatedCausesCode : IDENTIFIER_LIST
    {
        public RelatedCausesCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("AA","Auto Accident"));
            _identifiers.Add(new IDENTIFIER("AP","Another Party Responsible"));
            _identifiers.Add(new IDENTIFIER("EM","Employment"));
        }
    }
}
