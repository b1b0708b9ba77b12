/*
 * Lists the transaction set purpose codes, two-digit strings such as "13" for Request and "11" for
 * Response. Codes are kept as strings, so the leading zero in "01" is part of the code, and "1" is
 * a different string.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class TransactionSetPurposeCode : IDENTIFIER_LIST
    {
        public TransactionSetPurposeCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("01", "Cancellation"));
            _identifiers.Add(new IDENTIFIER("11", "Response"));
            _identifiers.Add(new IDENTIFIER("13", "Request"));
            _identifiers.Add(new IDENTIFIER("28", "Query"));
            _identifiers.Add(new IDENTIFIER("36", "Authority to Deduct"));
            _identifiers.Add(new IDENTIFIER("49", "Original - No Response Necessary"));
            _identifiers.Add(new IDENTIFIER("51", "Historical Inquiry"));
            _identifiers.Add(new IDENTIFIER("52", "Response to Historical Inquiry"));
        }
    }
}
