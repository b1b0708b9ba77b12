/*
 * Lists interchange ID qualifiers in a new _identifiers list. Each one says which numbering scheme
 * an interchange sender or receiver ID belongs to.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class InterchangeIdQualifier : IDENTIFIER_LIST
    {
        public InterchangeIdQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            // "01" keeps its leading zero; the codes from 01 through 33 are all strings and are
            // not consecutive.
            this._identifiers.Add(new IDENTIFIER("01", "Duns"));
            this._identifiers.Add(new IDENTIFIER("14", "Duns Plus Suffix"));
            this._identifiers.Add(new IDENTIFIER("20", "Health Industry Number"));
            this._identifiers.Add(new IDENTIFIER("27", "Carrier Identification Number as assigned by Health Care Financing Administration"));
            this._identifiers.Add(new IDENTIFIER("28", "Fiscal Intermediary Identification Number as assigned by Health Care Financing Administration"));
            this._identifiers.Add(new IDENTIFIER("29", "Medicare Provider and Supplier Identification Number as assigned by Health Care Financing Administration"));
            this._identifiers.Add(new IDENTIFIER("30", "U.S. Federal Tax Identification Number"));
            this._identifiers.Add(new IDENTIFIER("33", "National Association of Insurance Commissioners Company Code"));
            // ZZ is the only letter code and is added last, after all numeric qualifiers.
            this._identifiers.Add(new IDENTIFIER("ZZ", "Mutually Defined"));
        }
    }
}
