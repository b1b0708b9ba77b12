/*
 * Holds three level-of-service codes; "03" is two characters while E and U are single letters.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class LevelOfServiceCode : IDENTIFIER_LIST
    {
        public LevelOfServiceCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("03", "Emergency"));
            this._identifiers.Add(new IDENTIFIER("E", "Elective"));
            this._identifiers.Add(new IDENTIFIER("U", "Urgent"));
        }
    }
}
