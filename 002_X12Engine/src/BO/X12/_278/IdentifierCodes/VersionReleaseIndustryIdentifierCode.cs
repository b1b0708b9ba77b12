/*
 * Lists the two version codes in this table. Both carry the same description text, so the
 * description alone cannot tell 005010X215 from 005010X217; only the code distinguishes them.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class VersionReleaseIndustryIdentifierCode : IDENTIFIER_LIST
    {
        public VersionReleaseIndustryIdentifierCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("005010X215", "Standards Approved for Publication by ASC X12 Procedures Review Board through October 2003"));
            _identifiers.Add(new IDENTIFIER("005010X217", "Standards Approved for Publication by ASC X12 Procedures Review Board through October 2003"));
        }
    }
}
