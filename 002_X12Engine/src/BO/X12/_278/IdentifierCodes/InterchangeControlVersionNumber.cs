/*
 * Holds one interchange version code. "00501" has five characters, and the leading zeros are kept
 * by storing it as a string.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class InterchangeControlVersionNumber : IDENTIFIER_LIST
    {
        public InterchangeControlVersionNumber()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("00501", "Standards Approved for Publication by ASC X12 Procedures Review Board through October 2003"));
        }
    }
}
