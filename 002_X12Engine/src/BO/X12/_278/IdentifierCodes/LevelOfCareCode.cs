/*
 * Lists eight level-of-care codes, single digits 1 to 8, in a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class LevelOfCareCode : IDENTIFIER_LIST
    {
        public LevelOfCareCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("1", "Skilled Nursing Facility"));
            this._identifiers.Add(new IDENTIFIER("2", "Intermediate Care Facility"));
            this._identifiers.Add(new IDENTIFIER("3", "Intermediate Care Facility - Mentally Retarded"));
            this._identifiers.Add(new IDENTIFIER("4", "Chronic Disease Hospital"));
            this._identifiers.Add(new IDENTIFIER("5", "Intermediate Care Facility Level II"));
            this._identifiers.Add(new IDENTIFIER("6", "Special Skilled Nursing Facility"));
            this._identifiers.Add(new IDENTIFIER("7", "Nursing Facility"));
            // Codes run 1 to 8 with no gaps here. The single-character form means "1" and "01"
            // remain different strings.
            this._identifiers.Add(new IDENTIFIER("8", "Hospice"));
        }
    }
}
