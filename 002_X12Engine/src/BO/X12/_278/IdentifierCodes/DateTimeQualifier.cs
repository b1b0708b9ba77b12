/*
 * Lists the date/time qualifier codes that say what a date means, such as effective, discharge,
 * admission, service or request. They are added to a new _identifiers list.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class DateTimeQualifier : IDENTIFIER_LIST
    {
        public DateTimeQualifier()
        {
            this._identifiers = new List<IDENTIFIER>();
            // These codes are three-digit strings with leading zeros. Storing "007" or "036" as
            // integers would turn them into 7 and 36, and they would no longer match.
            this._identifiers.Add(new IDENTIFIER("007", "Effective"));
            this._identifiers.Add(new IDENTIFIER("036", "Expiration"));
            this._identifiers.Add(new IDENTIFIER("096", "Discharge"));
            this._identifiers.Add(new IDENTIFIER("102", "Issue"));
            this._identifiers.Add(new IDENTIFIER("431", "Onset of Current Symptoms or Illness"));
            this._identifiers.Add(new IDENTIFIER("435", "Admission"));
            this._identifiers.Add(new IDENTIFIER("439", "Accident"));
            this._identifiers.Add(new IDENTIFIER("472", "Service"));
            this._identifiers.Add(new IDENTIFIER("484", "Last Menstrual Period"));
            this._identifiers.Add(new IDENTIFIER("598", "Rejected"));
            this._identifiers.Add(new IDENTIFIER("881", "Request"));
            // AAH and ABC are letter codes of the same width, added after all numeric ones.
            // Callers cannot assume a date qualifier is numeric.
            this._identifiers.Add(new IDENTIFIER("AAH", "Event"));
            this._identifiers.Add(new IDENTIFIER("ABC", "Estimated Date of Birth"));
        }
    }
}
