/*
 * Lists the hierarchical level codes in a new _identifiers list: four numeric levels followed by
 * two letter codes.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class HierarchicalLevelCode : IDENTIFIER_LIST
    {
        public HierarchicalLevelCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("20", "Information Source"));
            this._identifiers.Add(new IDENTIFIER("21", "Information Receiver"));
            this._identifiers.Add(new IDENTIFIER("22", "Subscriber"));
            this._identifiers.Add(new IDENTIFIER("23", "Dependent"));
            // EV and SS are letter codes after the numeric 20 to 23. These six levels appear in
            // the same order as the structure described by HierarchicalStructureCode.
            this._identifiers.Add(new IDENTIFIER("EV", "Event"));
            this._identifiers.Add(new IDENTIFIER("SS", "Services"));
        }
    }
}
