using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// Builds the CR2 segment text with twelve elements in declared order. Unset members become
    /// empty elements, so each value stays in its position. Marked Serializable, so private field
    /// names are part of the serialized form.
    /// </summary>
    [Serializable]
    public class CR2
    {
        // Count. Count of Subluxation Level Codes contained in the Loop.
        private int? _count;
        public int? Count
        {
            get { return _count; }
            set { _count = value; }
        }

        // Quantity. Numeric value of quantity.
        private decimal? _quantity1;
        public decimal? Quantity1
        {
            get { return _quantity1; }
            set { _quantity1 = value; }
        }

        // Subluxation Level Code. Location of a subluxation when several subluxations occur in the same spinal column.
        private IDENTIFIER _subluxationLevelCode1;
        public IDENTIFIER SubluxationLevelCode1
        {
            get { return _subluxationLevelCode1; }
            set { _subluxationLevelCode1 = value; }
        }

        // Subluxation Level Code. Location of a subluxation when several subluxations occur in the same spinal column.
        private IDENTIFIER _subluxationLevelCode2;
        public IDENTIFIER SubluxationLevelCode2
        {
            get { return _subluxationLevelCode2; }
            set { _subluxationLevelCode2 = value; }
        }

        // Unit or Basis for Measurement Code. Code specifying the units in which a value is being expressed, or manner in which a measurement has been taken.
        private IDENTIFIER _unitOrBasisForMeasurementCode;
        public IDENTIFIER UnitOrBasisForMeasurementCode
        {
            get { return _unitOrBasisForMeasurementCode; }
            set { _unitOrBasisForMeasurementCode = value; }
        }

        // Quantity. Numeric value of quantity.
        private decimal? _quantity2;
        public decimal? Quantity2
        {
            get { return _quantity2; }
            set { _quantity2 = value; }
        }

        // Quantity. Numeric value of quantity.
        private decimal? _quantity3;
        public decimal? Quantity3
        {
            get { return _quantity3; }
            set { _quantity3 = value; }
        }

        // Nature of Condition Code. Severity of condition or symptom.
        private IDENTIFIER _natureOfConditionCode;
        public IDENTIFIER NatureOfConditionCode
        {
            get { return _natureOfConditionCode; }
            set { _natureOfConditionCode = value; }
        }

        // Condition Indicator. To convey information about the request/response.
        private IDENTIFIER _yesNoConditionOrResponseCode1;
        public IDENTIFIER YesNoConditionOrResponseCode1
        {
            get { return _yesNoConditionOrResponseCode1; }
            set { _yesNoConditionOrResponseCode1 = value; }
        }

        // A free-form description to clarify the related data elements and their content.
        private string _description1;
        public string Description1
        {
            get { return _description1; }
            set { _description1 = value; }
        }

        // A free-form description to clarify the related data elements and their content.
        private string _description2;
        public string Description2
        {
            get { return _description2; }
            set { _description2 = value; }
        }

        // Condition Indicator. To convey information about the request/response.
        private IDENTIFIER _yesNoConditionOrResponseCode2;
        public IDENTIFIER YesNoConditionOrResponseCode2
        {
            get { return _yesNoConditionOrResponseCode2; }
            set { _yesNoConditionOrResponseCode2 = value; }
        }

        public override string ToString()
        {
            // With every member null, the text passed on is "CR2" followed by thirteen separators.
            string aSegment = "CR2" + Settings.Data_Element_Separator;
            
            // Count is an int? written as a plain integer, so a count of 3 becomes "3". It is
            // written as given and is not derived from how many subluxation codes are set.
            if (_count != null)                             aSegment += ((int)_count).ToString()                    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // Decimals keep their scale through decimal.ToString(). For example, 1.0m is written
            // as "1.0", not "1".
            if (_quantity1 != null)                         aSegment += ((decimal)_quantity1).ToString()            + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // The two subluxation codes are the third and fourth elements, between Quantity1 and
            // the unit code.
            if (_subluxationLevelCode1 != null)             aSegment += _subluxationLevelCode1.ToString()           + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_subluxationLevelCode2 != null)             aSegment += _subluxationLevelCode2.ToString()           + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_unitOrBasisForMeasurementCode != null)     aSegment += _unitOrBasisForMeasurementCode.ToString()   + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_quantity2 != null)                         aSegment += ((decimal)_quantity2).ToString()            + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_quantity3 != null)                         aSegment += ((decimal)_quantity3).ToString()            + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_natureOfConditionCode != null)             aSegment += _natureOfConditionCode.ToString()           + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_yesNoConditionOrResponseCode1 != null)     aSegment += _yesNoConditionOrResponseCode1.ToString()   + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // The two descriptions sit between the two yes/no codes, and a null description
            // becomes an empty element. YesNoConditionOrResponseCode2 is written last, as the
            // twelfth element, after them. Moving it up would shift both descriptions.
            aSegment += _description1                                                                               + Settings.Data_Element_Separator;
            aSegment += _description2                                                                               + Settings.Data_Element_Separator;
            
            if (_yesNoConditionOrResponseCode2 != null)     aSegment += _yesNoConditionOrResponseCode2.ToString()   + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            return Utils.TerminateSegment(aSegment);
        }
    }
}
