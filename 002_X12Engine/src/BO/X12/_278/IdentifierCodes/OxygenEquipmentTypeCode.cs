/*
 * Builds the table of oxygen equipment type entries: stationary and portable forms as codes A to
 * E, plus O for anything else.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class OxygenEquipmentTypeCode : IDENTIFIER_LIST
    {
        public OxygenEquipmentTypeCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("A","Concentrator"));
            _identifiers.Add(new IDENTIFIER("B","Liquid Stationary"));
            _identifiers.Add(new IDENTIFIER("C","Gaseous Stationary"));
            _identifiers.Add(new IDENTIFIER("D","Liquid Portable"));
            _identifiers.Add(new IDENTIFIER("E","Gaseous Portable"));
            // The codes jump from E to O, so F through N are not in the table.
            _identifiers.Add(new IDENTIFIER("O","Other"));
        }
    }
}
