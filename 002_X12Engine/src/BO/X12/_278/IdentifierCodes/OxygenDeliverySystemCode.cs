/*
 * Builds the table of five oxygen delivery system entries, codes A to E, each pairing a one-letter
 * code with its description text.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class OxygenDeliverySystemCode : IDENTIFIER_LIST
    {
        public OxygenDeliverySystemCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("A","Nasal Cannula"));
            _identifiers.Add(new IDENTIFIER("B","Oxygen Conserving Device"));
            _identifiers.Add(new IDENTIFIER("C","Oxygen Conserving Device with Oxygen Pulse System"));
            _identifiers.Add(new IDENTIFIER("D","Oxygen Conserving Device with Reservoir System"));
            // Unlike the equipment type table, this table has no Other entry.
            _identifiers.Add(new IDENTIFIER("E","Transtracheal Catheter"));
        }
    }
}
