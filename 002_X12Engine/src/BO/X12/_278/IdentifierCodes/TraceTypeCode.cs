/*
 * Defines the two trace type codes: "1" for trace numbers of the current transaction and "2" for
 * those of a referenced transaction.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class TraceTypeCode : IDENTIFIER_LIST
    {
        public TraceTypeCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("1", "Current Transaction Trace Numbers"));
            _identifiers.Add(new IDENTIFIER("2", "Referenced Transaction Trace Numbers"));
        }
    }
}
