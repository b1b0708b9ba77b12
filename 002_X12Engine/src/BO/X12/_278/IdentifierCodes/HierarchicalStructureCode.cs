/*
 * Holds one hierarchical structure code. "0007" is a four-character string, and its leading zeros
 * would be lost as a number.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class HierarchicalStructureCode : IDENTIFIER_LIST
    {
        public HierarchicalStructureCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("0007", "Information Source, Information Receiver, Subscriber, Dependent, Event, Services"));
        }
    }
}
