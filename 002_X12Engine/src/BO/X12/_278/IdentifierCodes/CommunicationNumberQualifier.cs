/*
 * Lists the five qualifiers that say how a contact number is to be read, such as e-mail, fax,
 * telephone or URL. The constructor loads them into a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class CommunicationNumberQualifier : IDENTIFIER_LIST
    {
        public CommunicationNumberQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("EM", "Electronic Mail"));
            // EX labels an extension and not a full number. The meaning of a communication value
            // depends on which of these qualifiers comes with it.
            this._identifiers.Add(new IDENTIFIER("EX", "Telephone Extension"));
            this._identifiers.Add(new IDENTIFIER("FX", "Facsimile"));
            this._identifiers.Add(new IDENTIFIER("TE", "Telephone"));
            this._identifiers.Add(new IDENTIFIER("UR", "Uniform Resource Locator"));
        }
    }
}
