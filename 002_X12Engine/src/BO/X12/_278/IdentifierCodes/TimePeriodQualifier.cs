/*
 * Holds the time period qualifier codes: numeric strings mapped to units such as Hour, Day, Month
 * and Week, and to Episode, Visit and Remaining.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class TimePeriodQualifier : IDENTIFIER_LIST
    {
        public TimePeriodQualifier()
        {
            _identifiers = new List<IDENTIFIER>();
            // Entries run in numeric order from 6 to 35, not ordinal string order, in which "6"
            // would sort after "35".
            _identifiers.Add(new IDENTIFIER("6", "Hour"));
            _identifiers.Add(new IDENTIFIER("7", "Day"));
            _identifiers.Add(new IDENTIFIER("21", "Years"));
            _identifiers.Add(new IDENTIFIER("26", "Episode"));
            _identifiers.Add(new IDENTIFIER("27", "Visit"));
            _identifiers.Add(new IDENTIFIER("29", "Remaining"));
            _identifiers.Add(new IDENTIFIER("34", "Month"));
            _identifiers.Add(new IDENTIFIER("35", "Week"));
        }
    }
}
