/*
 * Holds the three yes/no response codes. Besides Y and N there is W for Not Applicable, so the
 * value is not a plain boolean.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class YesNoConditionOrResponseCode : IDENTIFIER_LIST
    {
        public YesNoConditionOrResponseCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("N", "No"));
            _identifiers.Add(new IDENTIFIER("W", "Not Applicable"));
            _identifiers.Add(new IDENTIFIER("Y", "Yes"));
        }
    }
}
