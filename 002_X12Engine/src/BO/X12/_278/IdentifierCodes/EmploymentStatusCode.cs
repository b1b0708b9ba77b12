/*
 * Holds five employment status codes, three of them military, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class EmploymentStatusCode : IDENTIFIER_LIST
    {
        public EmploymentStatusCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("AO", "Active Military - Overseas"));
            this._identifiers.Add(new IDENTIFIER("AU", "Active Military - USA"));
            // DI here stands for a status, while ConditionIndicator uses the same two letters for
            // a mental state.
            this._identifiers.Add(new IDENTIFIER("DI", "Deceased"));
            this._identifiers.Add(new IDENTIFIER("PV", "Previous"));
            this._identifiers.Add(new IDENTIFIER("RU", "Retired Military - USA"));
        }
    }
}
