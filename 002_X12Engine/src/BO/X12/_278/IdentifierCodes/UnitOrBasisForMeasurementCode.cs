/*
 * Lists measurement unit codes as two-character strings covering time (days, weeks, months,
 * minutes), distance (miles, kilometers), weight (kilogram, pound) and counts (unit, international
 * unit). The codes do not spell out their unit; for example, DH is Miles and MJ is Minutes, so
 * they must be looked up rather than guessed.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class UnitOrBasisForMeasurementCode : IDENTIFIER_LIST
    {
        public UnitOrBasisForMeasurementCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("DA", "Days"));
            _identifiers.Add(new IDENTIFIER("DH", "Miles"));
            _identifiers.Add(new IDENTIFIER("DK", "Kilometers"));
            _identifiers.Add(new IDENTIFIER("F2", "International Unit"));
            _identifiers.Add(new IDENTIFIER("KG", "Kilogram"));
            _identifiers.Add(new IDENTIFIER("LB", "Pound"));
            _identifiers.Add(new IDENTIFIER("MJ", "Minutes"));
            _identifiers.Add(new IDENTIFIER("MO", "Months"));
            _identifiers.Add(new IDENTIFIER("UN", "Unit"));
            _identifiers.Add(new IDENTIFIER("WK", "Week"));
        }
    }
}
