/*
 * Holds the delay reason codes with their descriptions in a new _identifiers list, in ascending
 * numeric order.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class DelayReasonCode : IDENTIFIER_LIST
    {
        public DelayReasonCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            // The codes are 1 to 4, 7, 8, 10, 11 and 15 to 17, so there are gaps. As strings, "10"
            // would sort before "2", but the list keeps the numeric order in which they are added.
            this._identifiers.Add(new IDENTIFIER("1", "Proof of Eligibility Unknown or Unavailable"));
            this._identifiers.Add(new IDENTIFIER("2", "Litigation"));
            this._identifiers.Add(new IDENTIFIER("3", "Authorization Delays"));
            this._identifiers.Add(new IDENTIFIER("4", "Delay in Certifying Provider"));
            this._identifiers.Add(new IDENTIFIER("7", "Third Party Processing Delay"));
            this._identifiers.Add(new IDENTIFIER("8", "Delay in Eligibility Determination"));
            this._identifiers.Add(new IDENTIFIER("10", "Administration Delay in the Prior Approval Process"));
            this._identifiers.Add(new IDENTIFIER("11", "Other"));
            this._identifiers.Add(new IDENTIFIER("15", "Natural Disaster"));
            this._identifiers.Add(new IDENTIFIER("16", "Lack of Information"));
            this._identifiers.Add(new IDENTIFIER("17", "No response to initial request"));
        }
    }
}
