/*
 * Holds a single Medicare coverage indicator, W.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class MedicareCoverageIndicator : IDENTIFIER_LIST
    {
        public MedicareCoverageIndicator()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("W", "Not Applicable"));
        }
    }
}
