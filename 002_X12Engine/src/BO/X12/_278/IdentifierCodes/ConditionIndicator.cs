/*
 * Builds the largest lookup table in this folder: condition indicator codes paired with
 * descriptions of patient condition, mobility, equipment need, transport and mental status. The
 * constructor creates a new _identifiers list and adds every entry in the fixed order shown.
 * Entries with numeric-looking codes come first, then codes that start with a digit and end with a
 * letter, then letter codes. Codes range from two to three characters. All codes are plain
 * strings, so nothing here parses them as numbers.
 */
using System.Collections.Generic;
using System.Linq;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public class ConditionIndicator : IDENTIFIER_LIST
    {
        public ConditionIndicator()
        {
            this._identifiers = new List<IDENTIFIER>();
            // Codes 01 to 09 describe ambulance transport conditions. They keep their leading zero
            // as strings: "01" and "1" are distinct keys, and code "01" must be stored and
            // compared with its leading zero.
            this._identifiers.Add(new IDENTIFIER("01", "Patient was admitted to a hospital"));
            this._identifiers.Add(new IDENTIFIER("02", "Patient was bed confined before the ambulance service"));
            this._identifiers.Add(new IDENTIFIER("03", "Patient was bed confined after the ambulance service"));
            this._identifiers.Add(new IDENTIFIER("04", "Patient was moved by stretcher"));
            this._identifiers.Add(new IDENTIFIER("05", "Patient was unconscious or in shock"));
            this._identifiers.Add(new IDENTIFIER("06", "Patient was transported in an emergency situation"));
            this._identifiers.Add(new IDENTIFIER("07", "Patient had to be physically restrained"));
            this._identifiers.Add(new IDENTIFIER("08", "Patient had visible hemorrhaging"));
            this._identifiers.Add(new IDENTIFIER("09", "Ambulance service was medically necessary"));
            // From 10 onward the descriptions move from ambulance conditions to mobility, bed and
            // equipment needs. The description text switches between sentence case and title case,
            // so an exact text match has to use the same case shown here.
            this._identifiers.Add(new IDENTIFIER("10", "Patient is ambulatory"));
            this._identifiers.Add(new IDENTIFIER("11", "Ambulation is Impaired and Walking Aid is Used for Therapy or Mobility"));
            this._identifiers.Add(new IDENTIFIER("12", "Patient is confined to a bed or chair"));
            this._identifiers.Add(new IDENTIFIER("13", "Patient is Confined to a Room or an Area Without Bathroom Facilities"));
            this._identifiers.Add(new IDENTIFIER("14", "Ambulation is Impaired and Walking Aid is Used for Mobility"));
            this._identifiers.Add(new IDENTIFIER("15", "Patient Condition Requires Positioning of the Body or Attachments Which Would Not be Feasible With the Use of an Ordinary Bed"));
            this._identifiers.Add(new IDENTIFIER("16", "Patient needs a trapeze bar to sit up due to respiratory condition or change body positions for other medical reasons"));
            this._identifiers.Add(new IDENTIFIER("17", "Patients Ability to Breathe is Severely Impaired"));
            this._identifiers.Add(new IDENTIFIER("18", "Patient condition requires frequent and/or immediate changes in body positions"));
            this._identifiers.Add(new IDENTIFIER("19", "Patient can operate controls"));
            this._identifiers.Add(new IDENTIFIER("20", "Siderails Are to be Attached to a Hospital Bed Owned by the Beneficiary"));
            this._identifiers.Add(new IDENTIFIER("21", "Patient owns equipment"));
            this._identifiers.Add(new IDENTIFIER("22", "Mattress or Siderails are Being Used with Prescribed Medically Necessary Hospital Bed Owned by the Beneficiary"));
            this._identifiers.Add(new IDENTIFIER("23", "Patient Needs Lift to Get In or Out of Bed or to Assist in Transfer from Bed to Wheelchair"));
            this._identifiers.Add(new IDENTIFIER("24", "Patient has an orthopedic impairment requiring traction equipment which prevents ambulation during period of use"));
            this._identifiers.Add(new IDENTIFIER("25", "Item has been prescribed as part of a planned regimen of treatment in patient home"));
            this._identifiers.Add(new IDENTIFIER("26", "Patient is highly susceptible to decubitus ulcers"));
            this._identifiers.Add(new IDENTIFIER("27", "Patient or a care-giver has been instructed in use of equipment"));
            this._identifiers.Add(new IDENTIFIER("28", "Patient has poor diabetic control"));
            // This description holds digits, a hyphen and counts ("6-7 hour", "30 episodes", "10
            // seconds"). Any code that splits or parses description text on digits or hyphens
            // would break this entry into pieces.
            this._identifiers.Add(new IDENTIFIER("29", "A 6-7 hour nocturnal study documents 30 episodes of apnea each lasting more than 10 seconds"));
            this._identifiers.Add(new IDENTIFIER("30", "Without the equipment, the patient would require surgery"));
            this._identifiers.Add(new IDENTIFIER("31", "Patient has had a total knee replacement"));
            this._identifiers.Add(new IDENTIFIER("32", "Patient has intractable lymphedema of the extremities"));
            this._identifiers.Add(new IDENTIFIER("33", "Patient is in a nursing home"));
            this._identifiers.Add(new IDENTIFIER("34", "Patient is conscious"));
            this._identifiers.Add(new IDENTIFIER("35", "This Feeding is the Only Form of Nutrional Intake for This Patient"));
            // The codes jump from 35 to 37, and later from 46 to 58 and 60 to 68. The codes are
            // not contiguous, so a code cannot be derived from a position in the list or from a
            // counter.
            this._identifiers.Add(new IDENTIFIER("37", "Oxygen delivery equipment is stationary"));
            this._identifiers.Add(new IDENTIFIER("38", "Certification signed by the physician is on file at the suppliers office"));
            this._identifiers.Add(new IDENTIFIER("39", "Patient Has Mobilizing Respiratory Tract Secretions"));
            this._identifiers.Add(new IDENTIFIER("40", "Patient or Caregiver is Capable of Using the Equipment Without Technical or Professional Supervision"));
            this._identifiers.Add(new IDENTIFIER("41", "Patient or Caregiver is Unable to Propel or Lift a Standard Weight Wheelchair"));
            this._identifiers.Add(new IDENTIFIER("42", "Patient Requires Leg Elevation for Edema or Body Alignment"));
            this._identifiers.Add(new IDENTIFIER("43", "Patient Weight or Usage Needs Necessitate a Heavy Duty Wheelchair"));
            this._identifiers.Add(new IDENTIFIER("44", "Patient Requires Reclining Function of a Wheelchair"));
            this._identifiers.Add(new IDENTIFIER("45", "Patient is Unable to Operate a Wheelchair Manually"));
            this._identifiers.Add(new IDENTIFIER("46", "Patient or Caregiver Requires Side Transfer into Wheelchair, Commode or Other"));
            // Entries 58 and 59 carry parentheses in their descriptions; entry 60 returns to a
            // transport condition. That grouping follows the code values, not the description
            // topic.
            this._identifiers.Add(new IDENTIFIER("58", "Durable Medical Equipment (DME) Purchased New"));
            this._identifiers.Add(new IDENTIFIER("59", "Durable Medical Equipment (DME) Is Under Warranty"));
            this._identifiers.Add(new IDENTIFIER("60", "Transportation Was To the Nearest Facility"));
            // 68 and 69 are bare severity words ("Severe", "Moderate"). Their descriptions alone
            // carry no context, so a caller that shows only the description may need the code as
            // well.
            this._identifiers.Add(new IDENTIFIER("68", "Severe"));
            this._identifiers.Add(new IDENTIFIER("69", "Moderate"));
            // 5A and 9D through 9K start with a digit but contain a letter. Any numeric conversion
            // of these codes fails, which is why every code is kept as a string.
            this._identifiers.Add(new IDENTIFIER("5A", "Treatment is rendered related to the terminal illness"));
            // This and later descriptions contain commas ("Severe, Incapacitating Pain", "Bed, or
            // Chair, or Both"). Writing these descriptions into comma-separated output without
            // quoting would split them into extra fields.
            this._identifiers.Add(new IDENTIFIER("9D", "Lack of Appropriate Facility within Reasonable Distance to Treat Patient in the Event of Complications"));
            this._identifiers.Add(new IDENTIFIER("9E", "Sudden Onset of Disorientation"));
            this._identifiers.Add(new IDENTIFIER("9F", "Sudden Onset of Severe, Incapacitating Pain"));
            this._identifiers.Add(new IDENTIFIER("9H", "Patient Requires Intensive IV Therapy"));
            this._identifiers.Add(new IDENTIFIER("9J", "Patient Requires Protective Isolation"));
            this._identifiers.Add(new IDENTIFIER("9K", "Patient Requires Frequent Monitoring"));
            this._identifiers.Add(new IDENTIFIER("AA", "Amputation"));
            this._identifiers.Add(new IDENTIFIER("AL", "Ambulation Limitations"));
            // AG is added after AL, so the letter codes are not strictly alphabetical. List
            // position follows add order and not sort order.
            this._identifiers.Add(new IDENTIFIER("AG", "Agitated"));
            this._identifiers.Add(new IDENTIFIER("BL", "Bowel Limitations, Bladder Limitations, or both"));
            // BPD, BTD, CNJ and TNJ are three characters long while their neighbours have two.
            // Code width varies within this one list.
            this._identifiers.Add(new IDENTIFIER("BPD", "Beneficiary is Partially Dependent"));
            this._identifiers.Add(new IDENTIFIER("BR", "Bedrest BRP"));
            this._identifiers.Add(new IDENTIFIER("BTD", "Beneficiary is Totally Dependent"));
            this._identifiers.Add(new IDENTIFIER("CA", "Cane Required"));
            this._identifiers.Add(new IDENTIFIER("CB", "Complete Bedrest"));
            this._identifiers.Add(new IDENTIFIER("CM", "Comatose"));
            this._identifiers.Add(new IDENTIFIER("CNJ", "Cumulative Injury"));
            this._identifiers.Add(new IDENTIFIER("CO", "Contracture"));
            this._identifiers.Add(new IDENTIFIER("CR", "Crutches Required"));
            // DI here means a mental state, while EmploymentStatusCode uses DI for a status. The
            // same code string must always be read against the list it came from.
            this._identifiers.Add(new IDENTIFIER("DI", "Disoriented"));
            this._identifiers.Add(new IDENTIFIER("DP", "Depressed"));
            this._identifiers.Add(new IDENTIFIER("DY", "Dyspnea with Minimal Exertion"));
            this._identifiers.Add(new IDENTIFIER("EL", "Endurance Limitations"));
            this._identifiers.Add(new IDENTIFIER("EP", "Exercises Prescribed"));
            this._identifiers.Add(new IDENTIFIER("FO", "Forgetful"));
            this._identifiers.Add(new IDENTIFIER("HL", "Hearing Limitations"));
            this._identifiers.Add(new IDENTIFIER("HO", "Hostile"));
            this._identifiers.Add(new IDENTIFIER("IH", "Independent at Home"));
            this._identifiers.Add(new IDENTIFIER("LB", "Legally Blind"));
            this._identifiers.Add(new IDENTIFIER("LE", "Lethargic"));
            this._identifiers.Add(new IDENTIFIER("MC", "Other Mental Condition"));
            this._identifiers.Add(new IDENTIFIER("NR", "No Restrictions"));
            this._identifiers.Add(new IDENTIFIER("OL", "Other Limitations"));
            this._identifiers.Add(new IDENTIFIER("OT", "Oriented"));
            this._identifiers.Add(new IDENTIFIER("PA", "Paralysis"));
            this._identifiers.Add(new IDENTIFIER("PW", "Partial Weight Bearing"));
            this._identifiers.Add(new IDENTIFIER("SL", "Speech Limitations"));
            this._identifiers.Add(new IDENTIFIER("TNJ", "Traumatic Injury"));
            this._identifiers.Add(new IDENTIFIER("TR", "Transfer to Bed, or Chair, or Both"));
            this._identifiers.Add(new IDENTIFIER("UN", "Uncooperative"));
            this._identifiers.Add(new IDENTIFIER("UT", "Up as Tolerated"));
            this._identifiers.Add(new IDENTIFIER("WA", "Walker Required"));
            // WR is the final entry. New codes are appended wherever they are added in this
            // constructor, and that position decides their place in the list.
            this._identifiers.Add(new IDENTIFIER("WR", "Wheelchair Required"));
        }
    }
}
