/*
 * Builds the fixed table of ship, delivery and calendar pattern codes as code/description pairs in
 * the inherited _identifiers list. Codes are strings of one or two characters, so "S" and "SA" are
 * separate entries. The descriptions range from single weekdays and week-of-month choices to
 * deliveries split across several days.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ShipDeliveryOrCalendarPatternCode : IDENTIFIER_LIST
    {
        /// <summary>
        /// Each instance repeats the same adds. The list keeps the entries in the order they are
        /// added, which here is ordinal string order: digits first, then letters, with each
        /// two-letter code right after its one-letter prefix ("S", "SA" ... "SZ", "T").
        /// </summary>
        public ShipDeliveryOrCalendarPatternCode()
        {
            // A new list is assigned before adding, so whatever _identifiers held after the base
            // constructor ran is replaced, and the entries are never doubled.
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("1", "1st Week of the Month"));
            _identifiers.Add(new IDENTIFIER("2", "2nd Week of the Month"));
            _identifiers.Add(new IDENTIFIER("3", "3rd Week of the Month"));
            _identifiers.Add(new IDENTIFIER("4", "4th Week of the Month"));
            _identifiers.Add(new IDENTIFIER("5", "5th Week of the Month"));
            // Codes 6 and 7 each combine two weeks in one entry, so a pattern of the 1st and 3rd
            // weeks is the single code "6", not "1" plus "3".
            _identifiers.Add(new IDENTIFIER("6", "1st & 3rd Weeks of the Month"));
            _identifiers.Add(new IDENTIFIER("7", "2nd & 4th Weeks of the Month"));
            _identifiers.Add(new IDENTIFIER("8", "1st Working Day of Period"));
            _identifiers.Add(new IDENTIFIER("9", "Last Working Day of Period"));
            _identifiers.Add(new IDENTIFIER("A", "Monday through Friday"));
            _identifiers.Add(new IDENTIFIER("B", "Monday through Saturday"));
            _identifiers.Add(new IDENTIFIER("C", "Monday through Sunday"));
            _identifiers.Add(new IDENTIFIER("D", "Monday"));
            _identifiers.Add(new IDENTIFIER("E", "Tuesday"));
            _identifiers.Add(new IDENTIFIER("F", "Wednesday"));
            _identifiers.Add(new IDENTIFIER("G", "Thursday"));
            _identifiers.Add(new IDENTIFIER("H", "Friday"));
            _identifiers.Add(new IDENTIFIER("J", "Saturday"));
            _identifiers.Add(new IDENTIFIER("K", "Sunday"));
            _identifiers.Add(new IDENTIFIER("L", "Monday through Thursday"));
            _identifiers.Add(new IDENTIFIER("M", "Immediately"));
            _identifiers.Add(new IDENTIFIER("N", "As Directed"));
            _identifiers.Add(new IDENTIFIER("O", "Daily Mon. through Fri."));
            // The fractional entries P, Q, R, T, U and V split a quantity over days; for example,
            // "V" is a third on each of Monday, Wednesday and Friday.
            _identifiers.Add(new IDENTIFIER("P", "1/2 Mon. & 1/2 Thurs."));
            _identifiers.Add(new IDENTIFIER("Q", "1/2 Tues. & 1/2 Thurs."));
            _identifiers.Add(new IDENTIFIER("R", "1/2 Wed. & 1/2 Fri."));
            _identifiers.Add(new IDENTIFIER("S", "Once Anytime Mon. through Fri."));
            _identifiers.Add(new IDENTIFIER("SA", "Sunday, Monday, Thursday, Friday, Saturday"));
            _identifiers.Add(new IDENTIFIER("SB", "Tuesday through Saturday"));
            _identifiers.Add(new IDENTIFIER("SC", "Sunday, Wednesday, Thursday, Friday, Saturday"));
            _identifiers.Add(new IDENTIFIER("SD", "Monday, Wednesday, Thursday, Friday, Saturday"));
            _identifiers.Add(new IDENTIFIER("SG", "Tuesday through Friday"));
            _identifiers.Add(new IDENTIFIER("SL", "Monday, Tuesday and Thursday"));
            _identifiers.Add(new IDENTIFIER("SP", "Monday, Tuesday and Friday"));
            _identifiers.Add(new IDENTIFIER("SX", "Wednesday and Thursday"));
            _identifiers.Add(new IDENTIFIER("SY", "Monday, Wednesday and Thursday"));
            _identifiers.Add(new IDENTIFIER("SZ", "Tuesday, Thursday and Friday"));
            _identifiers.Add(new IDENTIFIER("T", "1/2 Tue. & 1/2 Fri."));
            _identifiers.Add(new IDENTIFIER("U", "1/2 Mon. & 1/2 Wed."));
            _identifiers.Add(new IDENTIFIER("V", "1/3 Mon., 1/3 Wed., 1/3 Fri."));
            _identifiers.Add(new IDENTIFIER("W", "Whenever Necessary"));
            _identifiers.Add(new IDENTIFIER("WE", "Weekend"));
            _identifiers.Add(new IDENTIFIER("X", "1/2 By Wed., Bal. By Fri."));
            _identifiers.Add(new IDENTIFIER("Y", "None"));
        }
    }
}
