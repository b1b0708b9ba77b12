/*
 * Lists current health condition codes with their descriptions in a new _identifiers list. The
 * entries form two groups: digits 1 to 9 for condition types and physical-status levels, then
 * letters for a four-step rating.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class CurrentHealthConditionCode : IDENTIFIER_LIST
    {
        public CurrentHealthConditionCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            // Codes are single characters with no leading zero, unlike the two-digit codes in
            // other lists here, so "1" here is not the same string as "01".
            this._identifiers.Add(new IDENTIFIER("1", "Acute"));
            this._identifiers.Add(new IDENTIFIER("2", "Stable"));
            this._identifiers.Add(new IDENTIFIER("3", "Chronic"));
            this._identifiers.Add(new IDENTIFIER("4", "Systemic"));
            this._identifiers.Add(new IDENTIFIER("5", "Localized"));
            this._identifiers.Add(new IDENTIFIER("6", "Mild Disease"));
            this._identifiers.Add(new IDENTIFIER("7", "Normal, Healthy"));
            this._identifiers.Add(new IDENTIFIER("8", "Severe Systemic Disease"));
            this._identifiers.Add(new IDENTIFIER("9", "Severe Systemic Disease that is a Constant Threat to Life"));
            // E, F, G and P are added in alphabetical order, which is not the order of the scale
            // they describe. Good (G) comes after Fair (F) in the list, so list position cannot
            // rank the rating.
            this._identifiers.Add(new IDENTIFIER("E", "Excellent"));
            this._identifiers.Add(new IDENTIFIER("F", "Fair"));
            this._identifiers.Add(new IDENTIFIER("G", "Good"));
            this._identifiers.Add(new IDENTIFIER("P", "Poor"));
        }
    }
}
