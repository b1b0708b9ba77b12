/*
 * Fills the inherited _identifiers field with nine nursing home residential status entries. Each
 * entry pairs a code string with its description text. The whole table is built in the
 * constructor, so an instance is complete once it is created.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class NursingHomeResidentialStatusCode : IDENTIFIER_LIST
    {
        public NursingHomeResidentialStatusCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("1","Transferred to Intermediate Care Facility - Mentally Retarded"));
            _identifiers.Add(new IDENTIFIER("2","Newly Admitted"));
            _identifiers.Add(new IDENTIFIER("3","Newly Eligible"));
            _identifiers.Add(new IDENTIFIER("4","No Longer Eligible"));
            _identifiers.Add(new IDENTIFIER("5","Still a Resident"));
            _identifiers.Add(new IDENTIFIER("6","Temporary Absence - Hospital"));
            _identifiers.Add(new IDENTIFIER("7","Temporary Absence - Other"));
            _identifiers.Add(new IDENTIFIER("8","Transferred to Intermediate Care Facility - Level II"));
            // Code 9 is the catch-all for a status that codes 1 to 8 do not cover.
            _identifiers.Add(new IDENTIFIER("9","Other"));
        }
    }
}
