/*
 * Builds a fixed seven-entry table of category codes and their descriptions, stored in the
 * _identifiers member that this class inherits from IDENTIFIER_LIST. Each new instance gets its
 * own freshly filled list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class CodeCategory : IDENTIFIER_LIST
    {
        public CodeCategory()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("07", "Ambulance Certification"));
            this._identifiers.Add(new IDENTIFIER("08", "Chiropractic Certification"));
            this._identifiers.Add(new IDENTIFIER("09", "Durable Medical Equipment Certification"));
            this._identifiers.Add(new IDENTIFIER("11", "Oxygen Therapy Certification"));
            // Codes are strings, so the leading zero is kept and "07" is a different value from
            // "7". The same text "77" means something else in EntityIdentifierCode, so a code only
            // has meaning within its own list.
            this._identifiers.Add(new IDENTIFIER("75", "Functional Limitations"));
            this._identifiers.Add(new IDENTIFIER("76", "Activities Permitted"));
            this._identifiers.Add(new IDENTIFIER("77", "Mental Status"));
        }
    }
}
