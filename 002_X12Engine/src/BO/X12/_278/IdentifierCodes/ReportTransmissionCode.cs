/*
 * Builds the table of six ways a report is sent or made available, each a two-letter code with its
 * description.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ReportTransmissionCode : IDENTIFIER_LIST
    {
        public ReportTransmissionCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("AA","Available on Request at Provider Site"));
            _identifiers.Add(new IDENTIFIER("BM","By Mail"));
            _identifiers.Add(new IDENTIFIER("EL","Electronically Only"));
            // EM means E-Mail here but Employment in RelatedCausesCode, so a code must be read
            // together with its table.
            _identifiers.Add(new IDENTIFIER("EM","E-Mail"));
            _identifiers.Add(new IDENTIFIER("FX","By Fax"));
            _identifiers.Add(new IDENTIFIER("VO","Voice"));
        }
    }
}
