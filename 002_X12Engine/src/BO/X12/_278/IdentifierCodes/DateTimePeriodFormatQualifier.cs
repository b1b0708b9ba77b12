/*
 * Holds the two date-format qualifiers, one for a single date and one for a date range, in a new
 * _identifiers list.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class DateTimePeriodFormatQualifier : IDENTIFIER_LIST
    {
        public DateTimePeriodFormatQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("D8", "Date Expressed in Format CCYYMMDD"));
            // Per these descriptions, a D8 value has 8 characters, such as 20240131. An RD8 value
            // joins two such dates with a hyphen, giving 8 + 1 + 8 = 17 characters.
            this._identifiers.Add(new IDENTIFIER("RD8", "Range of Dates Expressed in Format CCYYMMDD-CCYYMMDD"));
        }
    }
}
