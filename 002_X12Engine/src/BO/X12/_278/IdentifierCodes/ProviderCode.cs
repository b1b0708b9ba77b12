/*
 * Builds the table of eleven provider role codes, each a two-letter code with the role it names,
 * such as AT for attending or RF for referring, added in alphabetical order.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ProviderCode : IDENTIFIER_LIST
    {
        public ProviderCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("AD", "Admitting"));
            _identifiers.Add(new IDENTIFIER("AS", "Assistant Surgeon"));
            _identifiers.Add(new IDENTIFIER("AT", "Attending"));
            _identifiers.Add(new IDENTIFIER("CO", "Consulting"));
            _identifiers.Add(new IDENTIFIER("CV", "Covering"));
            _identifiers.Add(new IDENTIFIER("OP", "Operating"));
            _identifiers.Add(new IDENTIFIER("OR", "Ordering"));
            // OT covers any physician role not named by the other ten codes.
            _identifiers.Add(new IDENTIFIER("OT", "Other Physician"));
            _identifiers.Add(new IDENTIFIER("PC", "Primary Care Physician"));
            _identifiers.Add(new IDENTIFIER("PE", "Performing"));
            _identifiers.Add(new IDENTIFIER("RF", "Referring"));
        }
    }
}
