/*
 * Holds the seven optional code elements of a CRC segment and renders them as one delimited
 * segment string. Callers set any subset of the properties and then call ToString. It writes the
 * elements in a fixed order: CodeCategory, then YesNoConditionOrResponseCode, then
 * ConditionIndicator1 through ConditionIndicator5. It reads the shared
 * Settings.Data_Element_Separator at call time, so changing that setting changes every later
 * output. The built text goes through Utils.TerminateSegment before it is returned.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class CRC
    {
        // Condition Response Code. To convey information about the request/response.
        private IDENTIFIER _codeCategory;
        /// <summary>
        /// This value goes in the first field, right after the CRC identifier.
        /// </summary>
        public IDENTIFIER CodeCategory
        {
            get { return _codeCategory; }
            set { _codeCategory = value; }
        }

        // Certification Condition Indicator. To convey information about the request/response.
        private IDENTIFIER _yesNoConditionOrResponseCode;
        public IDENTIFIER YesNoConditionOrResponseCode
        {
            get { return _yesNoConditionOrResponseCode; }
            set { _yesNoConditionOrResponseCode = value; }
        }

        // Condition Indicator.
        private IDENTIFIER _conditionIndicator1;
        /// <summary>
        /// The five ConditionIndicator properties fill the last five fields in numeric order.
        /// Swapping their values swaps their positions in the output.
        /// </summary>
        public IDENTIFIER ConditionIndicator1
        {
            get { return _conditionIndicator1; }
            set { _conditionIndicator1 = value; }
        }

        // Condition Indicator.
        private IDENTIFIER _conditionIndicator2;
        public IDENTIFIER ConditionIndicator2
        {
            get { return _conditionIndicator2; }
            set { _conditionIndicator2 = value; }
        }

        // Condition Indicator.
        private IDENTIFIER _conditionIndicator3;
        public IDENTIFIER ConditionIndicator3
        {
            get { return _conditionIndicator3; }
            set { _conditionIndicator3 = value; }
        }

        // Condition Indicator.
        private IDENTIFIER _conditionIndicator4;
        public IDENTIFIER ConditionIndicator4
        {
            get { return _conditionIndicator4; }
            set { _conditionIndicator4 = value; }
        }

        // Condition Indicator.
        private IDENTIFIER _conditionIndicator5;
        public IDENTIFIER ConditionIndicator5
        {
            get { return _conditionIndicator5; }
            set { _conditionIndicator5 = value; }
        }
        
        public override string ToString()
        {
            // The identifier and its separator always start the string, even when every property
            // is null.
            string aSegment = "CRC" + Settings.Data_Element_Separator;

            // Every line appends one separator whether or not its element is set, so the field
            // count stays at seven. Each IDENTIFIER contributes whatever its own ToString returns.
            if (_codeCategory != null)                  aSegment += _codeCategory.ToString()             + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_yesNoConditionOrResponseCode != null)  aSegment += _yesNoConditionOrResponseCode.ToString() + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_conditionIndicator1 != null)           aSegment += _conditionIndicator1.ToString()      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_conditionIndicator2 != null)           aSegment += _conditionIndicator2.ToString()      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_conditionIndicator3 != null)           aSegment += _conditionIndicator3.ToString()      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_conditionIndicator4 != null)           aSegment += _conditionIndicator4.ToString()      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // For example, with separator "*", CodeCategory printing "A",
            // YesNoConditionOrResponseCode printing "Y" and ConditionIndicator1 printing "B", the
            // text is CRC*A*Y*B***** before termination. The four empty indicators each add one
            // separator after B's.
            if (_conditionIndicator5 != null)           aSegment += _conditionIndicator5.ToString()      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // The final form, including how the trailing separator is handled, is decided by
            // Utils.TerminateSegment.
            return Utils.TerminateSegment(aSegment);
        }
    }
}
