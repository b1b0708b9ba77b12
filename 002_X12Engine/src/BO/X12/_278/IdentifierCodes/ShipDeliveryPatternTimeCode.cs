/*
 * Builds the short table of shift and time-of-day codes as single-letter code/description pairs,
 * added in order to the inherited _identifiers list. Like the pattern table, it uses "Y" for None
 * and has an "As Directed" entry.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ShipDeliveryPatternTimeCode : IDENTIFIER_LIST
    {
        public ShipDeliveryPatternTimeCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("A", "1st Shift"));
            _identifiers.Add(new IDENTIFIER("B", "2nd Shift"));
            _identifiers.Add(new IDENTIFIER("C", "3rd Shift"));
            _identifiers.Add(new IDENTIFIER("D", "A.M."));
            _identifiers.Add(new IDENTIFIER("E", "P.M."));
            _identifiers.Add(new IDENTIFIER("F", "As Directed"));
            _identifiers.Add(new IDENTIFIER("G", "Any Shift"));
            _identifiers.Add(new IDENTIFIER("Y", "None"));
        }
    }
}
