/*
 * Lists the seven single-letter tooth surface codes (B, D, F, I, L, M and O), each paired with its
 * surface name, in alphabetical order in the inherited _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ToothSurfaceCode : IDENTIFIER_LIST
    {
        public ToothSurfaceCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("B", "Buccal"));
            _identifiers.Add(new IDENTIFIER("D", "Distal"));
            _identifiers.Add(new IDENTIFIER("F", "Facial"));
            _identifiers.Add(new IDENTIFIER("I", "Incisal"));
            _identifiers.Add(new IDENTIFIER("L", "Lingual"));
            _identifiers.Add(new IDENTIFIER("M", "Mesial"));
            _identifiers.Add(new IDENTIFIER("O", "Occlusal"));
        }
    }
}
