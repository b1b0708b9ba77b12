/*
 * Lists seven nature-of-condition codes, all single letters, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class NatureOfConditionCode : IDENTIFIER_LIST
    {
        public NatureOfConditionCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("A", "Acute Condition"));
            this._identifiers.Add(new IDENTIFIER("C", "Chronic Condition"));
            this._identifiers.Add(new IDENTIFIER("D", "Non-acute"));
            this._identifiers.Add(new IDENTIFIER("E", "Non-Life Threatening"));
            this._identifiers.Add(new IDENTIFIER("F", "Routine"));
            this._identifiers.Add(new IDENTIFIER("G", "Symptomatic"));
            // M is added last although it comes after G alphabetically, and no codes between G and
            // M exist here.
            this._identifiers.Add(new IDENTIFIER("M", "Acute Manifestation of a Chronic Condition"));
        }
    }
}
