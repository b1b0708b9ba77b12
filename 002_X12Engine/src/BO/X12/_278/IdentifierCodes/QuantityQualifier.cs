/*
 * Builds the table of five units a quantity can be counted in: days, units, hours, months and
 * visits.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class QuantityQualifier : IDENTIFIER_LIST
    {
        public QuantityQualifier()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("DY", "Days"));
            // Here FL means Units, so codes can't be derived from the initials of their
            // descriptions.
            _identifiers.Add(new IDENTIFIER("FL", "Units"));
            _identifiers.Add(new IDENTIFIER("HS", "Hours"));
            _identifiers.Add(new IDENTIFIER("MN", "Month"));
            _identifiers.Add(new IDENTIFIER("VS", "Visits"));
        }
    }
}
