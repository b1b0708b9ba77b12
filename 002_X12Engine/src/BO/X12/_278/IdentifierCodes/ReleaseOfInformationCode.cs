/*
 * Builds a two-entry table for whether a provider may release medical data: M for limited or
 * restricted release, Y for a signed statement permitting it. There is no entry for a plain no.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ReleaseOfInformationCode :IDENTIFIER_LIST
    {
        public ReleaseOfInformationCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("M","The Provider has Limited or Restricted Ability to Release Data Related to a Claim"));
            _identifiers.Add(new IDENTIFIER("Y","Yes, Provider has a Signed Statement Permitting Release of Medical Billing Data Related to a Claim"));
        }
    }
}
