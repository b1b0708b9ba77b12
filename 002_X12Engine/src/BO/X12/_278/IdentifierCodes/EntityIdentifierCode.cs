/*
 * Lists the entity identifier codes that name the role of a party in the message, such as payer,
 * patient, provider, facility or transport location. The constructor adds them to a new
 * _identifiers list in a fixed order. Numeric codes come first, then digit-letter codes, then
 * letter codes.
 */
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class EntityIdentifierCode : IDENTIFIER_LIST
    {
        public EntityIdentifierCode()
        {
            this._identifiers = new List<IDENTIFIER>();
            // "00" has to stay a two-character string; as a number it would collapse to 0 and no
            // longer match the code.
            this._identifiers.Add(new IDENTIFIER("00", "Alternate Insurer"));
            this._identifiers.Add(new IDENTIFIER("36", "Employer"));
            this._identifiers.Add(new IDENTIFIER("45", "Drop-off Location"));
            this._identifiers.Add(new IDENTIFIER("71", "Attending Physician"));
            this._identifiers.Add(new IDENTIFIER("72", "Operating Physician"));
            this._identifiers.Add(new IDENTIFIER("73", "Other Physician"));
            // "77" means a location here but a category in CodeCategory. The same code text recurs
            // across lists with different meanings.
            this._identifiers.Add(new IDENTIFIER("77", "Service Location"));
            // 1P, 1T, 2A and 2B start with a digit but contain a letter, so a numeric check on the
            // code fails for them.
            this._identifiers.Add(new IDENTIFIER("1P", "Provider"));
            this._identifiers.Add(new IDENTIFIER("1T", "Physician, Clinic or Group Practice"));
            this._identifiers.Add(new IDENTIFIER("2A", "Federal, State, County or City Facility"));
            this._identifiers.Add(new IDENTIFIER("2B", "Third-Party Administrator"));
            // AAJ is the only three-character code in this list; all other codes are two
            // characters.
            this._identifiers.Add(new IDENTIFIER("AAJ", "Admitting Services"));
            this._identifiers.Add(new IDENTIFIER("CA", "Carrier"));
            this._identifiers.Add(new IDENTIFIER("DD", "Assistant Surgeon"));
            this._identifiers.Add(new IDENTIFIER("DK", "Ordering Physician"));
            this._identifiers.Add(new IDENTIFIER("DN", "Referring Provider"));
            this._identifiers.Add(new IDENTIFIER("DQ", "Supervising Provider"));
            this._identifiers.Add(new IDENTIFIER("FA", "Facility"));
            this._identifiers.Add(new IDENTIFIER("FS", "Final Scheduled Destination"));
            this._identifiers.Add(new IDENTIFIER("G3", "Clinic"));
            this._identifiers.Add(new IDENTIFIER("GG", "Intermediary"));
            this._identifiers.Add(new IDENTIFIER("IL", "Insured or Subscriber"));
            this._identifiers.Add(new IDENTIFIER("L5", "Contact"));
            this._identifiers.Add(new IDENTIFIER("ND", "Next Destination"));
            this._identifiers.Add(new IDENTIFIER("P3", "Primary Care Provider"));
            // PR names a party role here, while CodeListQualifierCode and
            // HealthCareCodeInformation use PR for a diagnosis code system.
            this._identifiers.Add(new IDENTIFIER("PR", "Payer"));
            this._identifiers.Add(new IDENTIFIER("PW", "Pickup Address"));
            this._identifiers.Add(new IDENTIFIER("QB", "Purchase Service Provider"));
            this._identifiers.Add(new IDENTIFIER("QC", "Patient"));
            this._identifiers.Add(new IDENTIFIER("QV", "Group Practice"));
            this._identifiers.Add(new IDENTIFIER("R3", "Next Scheduled Destination"));
            this._identifiers.Add(new IDENTIFIER("SJ", "Service Provider"));
            // X3 is the last entry. Its place follows the add order of the constructor.
            this._identifiers.Add(new IDENTIFIER("X3", "Utilization Management Organization"));
        }
    }
}
