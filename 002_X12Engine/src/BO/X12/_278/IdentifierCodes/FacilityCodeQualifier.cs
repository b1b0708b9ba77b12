/*
 * Holds two qualifiers in a new _identifiers list. They say whether a facility code is a
 * claim-form bill type (A) or a place-of-service code (B).
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class FacilityCodeQualifier : IDENTIFIER_LIST
    {
        public FacilityCodeQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("A", "Uniform Billing Claim Form Bill Type"));
            this._identifiers.Add(new IDENTIFIER("B", "Place of Service Codes for Professional or Dental Services"));
        }
    }
}
