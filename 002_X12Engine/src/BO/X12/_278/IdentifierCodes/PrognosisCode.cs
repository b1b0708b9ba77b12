/*
 * Builds the table of eight prognosis entries keyed by digit strings.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class PrognosisCode : IDENTIFIER_LIST
    {
        public PrognosisCode()
        {
            _identifiers = new List<IDENTIFIER>();
            // Codes 1 to 6 form a scale from Poor to Excellent, so within that range a higher code
            // means a better outlook. Codes 7 and 8 sit outside the scale and describe a limited
            // or terminal outlook.
            _identifiers.Add(new IDENTIFIER("1","Poor"));
            _identifiers.Add(new IDENTIFIER("2","Guarded"));
            _identifiers.Add(new IDENTIFIER("3","Fair"));
            _identifiers.Add(new IDENTIFIER("4","Good"));
            _identifiers.Add(new IDENTIFIER("5","Very Good"));
            _identifiers.Add(new IDENTIFIER("6","Excellent"));
            _identifiers.Add(new IDENTIFIER("7","Less than 6 Months to Live"));
            _identifiers.Add(new IDENTIFIER("8","Terminal"));
        }
    }
}
