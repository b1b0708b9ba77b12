/*
 * Builds the table of three oxygen test findings, codes 1 to 3, each a digit string paired with
 * the clinical finding it names, in the order added.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class OxygenTestFindingsCode : IDENTIFIER_LIST
    {
        public OxygenTestFindingsCode()
        {
            _identifiers = new List<IDENTIFIER>();
            _identifiers.Add(new IDENTIFIER("1","Dependent edema suggesting congestive heart failure"));
            _identifiers.Add(new IDENTIFIER("2","Pulmonale on Electrocardiogram"));
            _identifiers.Add(new IDENTIFIER("3","Erythrocythemia with a hematocrit greater than 56 percent"));
        }
    }
}
