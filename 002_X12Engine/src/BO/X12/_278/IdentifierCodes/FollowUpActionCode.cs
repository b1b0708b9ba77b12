/*
 * Lists follow-up action codes telling a submitter whether and how to resubmit. They are added to
 * a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class FollowUpActionCode : IDENTIFIER_LIST
    {
        public FollowUpActionCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            this._identifiers.Add(new IDENTIFIER("C", "Please Correct and Resubmit"));
            this._identifiers.Add(new IDENTIFIER("N", "Resubmission Not Allowed"));
            this._identifiers.Add(new IDENTIFIER("P", "Please Resubmit Original Transaction"));
            this._identifiers.Add(new IDENTIFIER("R", "Resubmission Allowed"));
            // The Y description contains a semicolon. Any output that uses ";" as a separator
            // would split this one text in two.
            this._identifiers.Add(new IDENTIFIER("Y", "Do Not Resubmit; We Will Hold Your Request and Respond Again Shortly"));
        }
    }
}
