/*
 * Builds the table of fifteen patient location entries, each a one-letter code with the type of
 * place it names, such as P for a private home or G for a nursing home. Codes run from A to H,
 * then skip to L, M, O, P, R, S and T.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class PatientLocationCode : IDENTIFIER_LIST
    {
        public PatientLocationCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("A","Acute Care Facility"));
            _identifiers.Add(new IDENTIFIER("B","Boarding Home"));
            _identifiers.Add(new IDENTIFIER("C","Hospice"));
            _identifiers.Add(new IDENTIFIER("D","Intermediate Care Facility"));
            _identifiers.Add(new IDENTIFIER("E","Long-term or Extended Care Facility"));
            // F and L are separate entries: F means no location was given, and L means a location
            // outside the listed types.
            _identifiers.Add(new IDENTIFIER("F","Not Specified"));
            _identifiers.Add(new IDENTIFIER("G","Nursing Home"));
            _identifiers.Add(new IDENTIFIER("H","Sub-acute Care Facility"));
            _identifiers.Add(new IDENTIFIER("L","Other Location"));
            _identifiers.Add(new IDENTIFIER("M","Rehabilitation Facility"));
            _identifiers.Add(new IDENTIFIER("O","Outpatient Facility"));
            _identifiers.Add(new IDENTIFIER("P","Private Home"));
            _identifiers.Add(new IDENTIFIER("R","Residential Treatment Facility"));
            _identifiers.Add(new IDENTIFIER("S","Skilled Nursing Home"));
            _identifiers.Add(new IDENTIFIER("T","Rest Home"));
        }
    }
}
