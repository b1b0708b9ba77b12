/*
 * Holds a single entry, so "278" is the only transaction set identifier code this table contains.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class TransactionSetIdentifierCode : IDENTIFIER_LIST
    {
        public TransactionSetIdentifierCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("278", "Health Care Services Review Information"));
        }
    }
}
