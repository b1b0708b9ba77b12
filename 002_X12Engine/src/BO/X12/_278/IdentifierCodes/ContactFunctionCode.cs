/*
 * Holds a single contact function code, IC, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ContactFunctionCode : IDENTIFIER_LIST
    {
        public ContactFunctionCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("IC", "Information Contact"));
        }
    }
}
