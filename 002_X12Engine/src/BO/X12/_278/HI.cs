/*
 * Builds the text of one HI segment from up to twelve health-care-code composites. Callers fill
 * the numbered properties, then ToString writes the segment identifier and the twelve slots in
 * numbered order. Each slot is separated by Settings.Data_Element_Separator, and the result is
 * handed to Utils.TerminateSegment. Each slot keeps its position even when empty, so a property's
 * number is its element's position in the output. Nothing is validated or formatted here; each
 * composite supplies its own text through its ToString.
 */
using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// Marked serializable so instances can go through .NET runtime serialization, which stores the
    /// private fields below by name; renaming them changes that stored shape.
    /// </summary>
    [Serializable]
    public class HI
    {
        #region Members
        /// <summary>
        /// Twelve independent slots rather than a collection, and any of them may be null. A gap,
        /// for example slot 3 null while slot 4 is set, is kept as an empty element rather than
        /// closed up.
        /// </summary>
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation1;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation2;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation3;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation4;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation5;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation6;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation7;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation8;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation9;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation10;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation11;
        private HEALTH_CARE_CODE_INFORMATION _healthCareCodeInformation12;

        #endregion
        #region Properties
        /// <summary>
        /// Plain pass-through properties with no checks; setting null is how a caller leaves that
        /// element empty.
        /// </summary>
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation1 { get { return _healthCareCodeInformation1; } set { _healthCareCodeInformation1 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation2 { get { return _healthCareCodeInformation2; } set { _healthCareCodeInformation2 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation3 { get { return _healthCareCodeInformation3; } set { _healthCareCodeInformation3 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation4 { get { return _healthCareCodeInformation4; } set { _healthCareCodeInformation4 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation5 { get { return _healthCareCodeInformation5; } set { _healthCareCodeInformation5 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation6 { get { return _healthCareCodeInformation6; } set { _healthCareCodeInformation6 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation7 { get { return _healthCareCodeInformation7; } set { _healthCareCodeInformation7 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation8 { get { return _healthCareCodeInformation8; } set { _healthCareCodeInformation8 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation9 { get { return _healthCareCodeInformation9; } set { _healthCareCodeInformation9 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation10 { get { return _healthCareCodeInformation10; } set { _healthCareCodeInformation10 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation11 { get { return _healthCareCodeInformation11; } set { _healthCareCodeInformation11 = value; } }
        public HEALTH_CARE_CODE_INFORMATION HealthCareCodeInformation12 { get { return _healthCareCodeInformation12; } set { _healthCareCodeInformation12 = value; } }

        #endregion
        #region Methods
        /// <summary>
        /// Produces the segment as text. Every slot contributes exactly one separator whether set
        /// or not, so before termination the string always holds thirteen separators: one after the
        /// identifier and one after each of the twelve slots.
        /// </summary>
        public override string ToString()
        {
            // Worked example, taking '*' as the separator and only slot 1 set to a composite whose
            // text is X: the string becomes HI*X* followed by eleven more '*', one for each empty
            // slot from 2 to 12.
            string strValue = "HI" + Settings.Data_Element_Separator.ToString();
            // The order of these twelve checks is the element order of the segment; swapping two
            // lines swaps their positions in the output.
            if (_healthCareCodeInformation1 != null) strValue += _healthCareCodeInformation1.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation2 != null) strValue += _healthCareCodeInformation2.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation3 != null) strValue += _healthCareCodeInformation3.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation4 != null) strValue += _healthCareCodeInformation4.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation5 != null) strValue += _healthCareCodeInformation5.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation6 != null) strValue += _healthCareCodeInformation6.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation7 != null) strValue += _healthCareCodeInformation7.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation8 != null) strValue += _healthCareCodeInformation8.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation9 != null) strValue += _healthCareCodeInformation9.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation10 != null) strValue += _healthCareCodeInformation10.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation11 != null) strValue += _healthCareCodeInformation11.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareCodeInformation12 != null) strValue += _healthCareCodeInformation12.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();

            // The trailing separators, including the one after slot 12, are left for
            // Utils.TerminateSegment; whatever it does with them and with the segment ending
            // decides the final text returned.
            return Utils.TerminateSegment(strValue);
        }
        #endregion
    }
}
