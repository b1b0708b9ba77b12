/*
 * Lists spinal subluxation levels as two- or three-character code/description pairs in the
 * inherited _identifiers list. The vertebrae are C1–C7, L1–L5 and T1–T12, and the codes CO, IL, OC
 * and SA cover other regions.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class SubluxationLevelCode : IDENTIFIER_LIST
    {
        /// <summary>
        /// Entries follow ordinal string order, not numeric order, so T10, T11 and T12 come right
        /// after T1 and before T2; anything that reads the list in order sees that sequence.
        /// </summary>
        public SubluxationLevelCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("C1", "Cervical 1"));
            _identifiers.Add(new IDENTIFIER("C2", "Cervical 2"));
            _identifiers.Add(new IDENTIFIER("C3", "Cervical 3"));
            _identifiers.Add(new IDENTIFIER("C4", "Cervical 4"));
            _identifiers.Add(new IDENTIFIER("C5", "Cervical 5"));
            _identifiers.Add(new IDENTIFIER("C6", "Cervical 6"));
            _identifiers.Add(new IDENTIFIER("C7", "Cervical 7"));
            // CO (Coccyx) and OC (Occiput) use the same letters in reverse order, so the code must
            // be compared as a whole string.
            _identifiers.Add(new IDENTIFIER("CO", "Coccyx"));
            _identifiers.Add(new IDENTIFIER("IL", "Illium"));
            _identifiers.Add(new IDENTIFIER("L1", "Lumbar 1"));
            _identifiers.Add(new IDENTIFIER("L2", "Lumbar 2"));
            _identifiers.Add(new IDENTIFIER("L3", "Lumbar 3"));
            _identifiers.Add(new IDENTIFIER("L4", "Lumbar 4"));
            _identifiers.Add(new IDENTIFIER("L5", "Lumbar 5"));
            _identifiers.Add(new IDENTIFIER("OC", "Occiput"));
            _identifiers.Add(new IDENTIFIER("SA", "Sacrum"));
            _identifiers.Add(new IDENTIFIER("T1", "Thoracic 1"));
            _identifiers.Add(new IDENTIFIER("T10", "Thoracic 10"));
            _identifiers.Add(new IDENTIFIER("T11", "Thoracic 11"));
            _identifiers.Add(new IDENTIFIER("T12", "Thoracic 12"));
            _identifiers.Add(new IDENTIFIER("T2", "Thoracic 2"));
            _identifiers.Add(new IDENTIFIER("T3", "Thoracic 3"));
            _identifiers.Add(new IDENTIFIER("T4", "Thoracic 4"));
            _identifiers.Add(new IDENTIFIER("T5", "Thoracic 5"));
            _identifiers.Add(new IDENTIFIER("T6", "Thoracic 6"));
            _identifiers.Add(new IDENTIFIER("T7", "Thoracic 7"));
            _identifiers.Add(new IDENTIFIER("T8", "Thoracic 8"));
            _identifiers.Add(new IDENTIFIER("T9", "Thoracic 9"));
        }
    }
}
