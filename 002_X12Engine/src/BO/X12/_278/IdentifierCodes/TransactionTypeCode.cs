/*
 * Builds the transaction type codes, a mix of two-digit and two-letter strings. The codes "18",
 * "19" and "RS" all mark responses but differ in whether more updates or responses follow, so the
 * exact code carries the meaning, not just the word Response.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class TransactionTypeCode : IDENTIFIER_LIST
    {
        public TransactionTypeCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("18", "Response - No Further Updates to Follow"));
            _identifiers.Add(new IDENTIFIER("19", "Response - Further Updates to Follow"));
            _identifiers.Add(new IDENTIFIER("AT", "Administrative Action"));
            _identifiers.Add(new IDENTIFIER("RD", "Returns Detail"));
            _identifiers.Add(new IDENTIFIER("RS", "Response - Additional Response(s) Available"));
            _identifiers.Add(new IDENTIFIER("RU", "Medical Services Reservation"));
            _identifiers.Add(new IDENTIFIER("ZW", "Sort and Segregate Detail"));
        }
    }
}
