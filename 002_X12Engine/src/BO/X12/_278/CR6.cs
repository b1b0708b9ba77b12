using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// Builds the CR6 segment text with twenty-one elements in declared order. Each date is carried
    /// twice, as a DateTime? and as a string, and only the string form reaches the segment. Marked
    /// Serializable, so private field names are part of the serialized form.
    /// </summary>
    [Serializable]
    public class CR6
    {
        // Prognosis Code. Code indicating the prognosis for the patient. 
        private IDENTIFIER _prognosisCode;
        public IDENTIFIER PrognosisCode
        {
            get { return _prognosisCode; }
            set { _prognosisCode = value; }
        }
                        
        // Date. The date.
        // CCYYMMDD
        private DateTime? _date1;
        /// <summary>
        /// ToString never reads Date1; the second element is filled from Date1String. Setting only
        /// this property leaves that element empty.
        /// </summary>
        public DateTime? Date1
        {
            get { return _date1; }
            set { _date1 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date1String;
        /// <summary>
        /// Written to the segment exactly as set, with no parsing or formatting, so it must already
        /// be in CCYYMMDD form. Nothing keeps it in step with Date1.
        /// </summary>
        public string Date1String
        {
            get { return _date1String; }
            set { _date1String = value; }
        }

        // Date Time Period Format Qualifier. Code indicating the date format and the date time period format contained in the adjacent data element.
        private IDENTIFIER _dateTimePeriodFormatQualifier1;
        public IDENTIFIER DateTimePeriodFormatQualifier1
        {
            get { return _dateTimePeriodFormatQualifier1; }
            set { _dateTimePeriodFormatQualifier1 = value; }
        }

        // Date Time Period. This is the expression of a date, or range of dates, time, or range of times, or beginning date and time and ending date and time.
        private string _dateTimePeriod1;
        public string DateTimePeriod1
        {
            get { return _dateTimePeriod1; }
            set { _dateTimePeriod1 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date2;
        /// <summary>
        /// As with Date1, ToString writes Date2String and does not read this value.
        /// </summary>
        public DateTime? Date2
        {
            get { return _date2; }
            set { _date2 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date2String;
        public string Date2String
        {
            get { return _date2String; }
            set { _date2String = value; }
        }

        // Condition Indicator. To convey information about the request/response.
        private IDENTIFIER _yesNoConditionOrResponseCode1;
        public IDENTIFIER YesNoConditionOrResponseCode1
        {
            get { return _yesNoConditionOrResponseCode1; }
            set { _yesNoConditionOrResponseCode1 = value; }
        }

        // Condition Indicator. To convey information about the request/response.
        private IDENTIFIER _yesNoConditionOrResponseCode2;
        public IDENTIFIER YesNoConditionOrResponseCode2
        {
            get { return _yesNoConditionOrResponseCode2; }
            set { _yesNoConditionOrResponseCode2 = value; }
        }

        // Certification Type Code. Code indicating whether initial or recertification.
        private IDENTIFIER _certificationTypeCode;
        public IDENTIFIER CertificationTypeCode
        {
            get { return _certificationTypeCode; }
            set { _certificationTypeCode = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date3;
        public DateTime? Date3
        {
            get { return _date3; }
            set { _date3 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date3String;
        public string Date3String
        {
            get { return _date3String; }
            set { _date3String = value; }
        }

        // Product/Service ID Qualifier. Code identifying the agency assigning the code values.
        private IDENTIFIER _productServiceIdQualifier;
        public IDENTIFIER ProductServiceIdQualifier
        {
            get { return _productServiceIdQualifier; }
            set { _productServiceIdQualifier = value; }
        }

        // Product/Service ID. Identifying number for a product or service.
        private string _medicalCodeValue;
        public string MedicalCodeValue
        {
            get { return _medicalCodeValue; }
            set { _medicalCodeValue = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date4;
        public DateTime? Date4
        {
            get { return _date4; }
            set { _date4 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date4String;
        public string Date4String
        {
            get { return _date4String; }
            set { _date4String = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date5;
        public DateTime? Date5
        {
            get { return _date5; }
            set { _date5 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date5String;
        public string Date5String
        {
            get { return _date5String; }
            set { _date5String = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date6;
        public DateTime? Date6
        {
            get { return _date6; }
            set { _date6 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date6String;
        public string Date6String
        {
            get { return _date6String; }
            set { _date6String = value; }
        }

        // Date Time Period Format Qualifier. Code indicating the date format and the date time period format contained in the adjacent data element.
        private IDENTIFIER _dateTimePeriodFormatQualifier2;
        public IDENTIFIER DateTimePeriodFormatQualifier2
        {
            get { return _dateTimePeriodFormatQualifier2; }
            set { _dateTimePeriodFormatQualifier2 = value; }
        }

        // Date Time Period. This is the expression of a date, or range of dates, time, or range of times, or beginning date and time and ending date and time.
        private string _dateTimePeriod2;
        public string DateTimePeriod2
        {
            get { return _dateTimePeriod2; }
            set { _dateTimePeriod2 = value; }
        }

        // Patient Location Code. Code identifying clinical location for the patient at that point in time.
        private IDENTIFIER _patientLocationCode;
        public IDENTIFIER PatientLocationCode
        {
            get { return _patientLocationCode; }
            set { _patientLocationCode = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date7;
        public DateTime? Date7
        {
            get { return _date7; }
            set { _date7 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date7String;
        public string Date7String
        {
            get { return _date7String; }
            set { _date7String = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date8;
        public DateTime? Date8
        {
            get { return _date8; }
            set { _date8 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date8String;
        public string Date8String
        {
            get { return _date8String; }
            set { _date8String = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date9;
        public DateTime? Date9
        {
            get { return _date9; }
            set { _date9 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date9String;
        public string Date9String
        {
            get { return _date9String; }
            set { _date9String = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private DateTime? _date10;
        public DateTime? Date10
        {
            get { return _date10; }
            set { _date10 = value; }
        }

        // Date. The date.
        // CCYYMMDD
        private string _date10String;
        public string Date10String
        {
            get { return _date10String; }
            set { _date10String = value; }
        }

        
        public override string ToString()
        {
            // With every member null, the text passed to Utils.TerminateSegment is "CR6" followed
            // by twenty-two separators. Null strings concatenate as empty, so the unchecked string
            // members give empty elements too.
            string aSegment = "CR6" + Settings.Data_Element_Separator;

            if (_prognosisCode != null)                 aSegment += _prognosisCode.ToString()                       + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // Date1String is the second element, between the prognosis code and the first format
            // qualifier.
            aSegment += _date1String                                                                                + Settings.Data_Element_Separator;

            // The format qualifier and the period it describes are written as adjacent elements,
            // third and fourth. Keep them together so the qualifier stays next to its value.
            if (_dateTimePeriodFormatQualifier1 != null) aSegment += _dateTimePeriodFormatQualifier1.ToString()     + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // DateTimePeriod1 is written as set, whatever form the qualifier before it names.
            aSegment += _dateTimePeriod1                                                                            + Settings.Data_Element_Separator;
            // Date2String is the fifth element, ahead of the two yes/no codes and the
            // certification type code.
            aSegment += _date2String                                                                                + Settings.Data_Element_Separator;

            if (_yesNoConditionOrResponseCode1 != null) aSegment += _yesNoConditionOrResponseCode1.ToString()       + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_yesNoConditionOrResponseCode2 != null) aSegment += _yesNoConditionOrResponseCode2.ToString()       + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_certificationTypeCode != null)         aSegment += _certificationTypeCode.ToString()               + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // Date3String is the ninth element. It is followed by the product or service qualifier
            // and then MedicalCodeValue as the eleventh.
            aSegment += _date3String                                                                                + Settings.Data_Element_Separator;

            if (_productServiceIdQualifier != null)     aSegment += _productServiceIdQualifier.ToString()           + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // MedicalCodeValue is the Product/Service ID, written right after the qualifier that
            // names the agency assigning it.
            aSegment += _medicalCodeValue                                                                           + Settings.Data_Element_Separator;
            // Date4String, Date5String and Date6String are the twelfth to fourteenth elements,
            // each written only from its string member.
            aSegment += _date4String                                                                                + Settings.Data_Element_Separator;
            aSegment += _date5String                                                                                + Settings.Data_Element_Separator;
            aSegment += _date6String                                                                                + Settings.Data_Element_Separator;

            // The second qualifier and DateTimePeriod2 are the fifteenth and sixteenth elements,
            // again kept adjacent.
            if (_dateTimePeriodFormatQualifier2 != null) aSegment += _dateTimePeriodFormatQualifier2.ToString()     + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            aSegment += _dateTimePeriod2                                                                            + Settings.Data_Element_Separator;

            // PatientLocationCode is the seventeenth element, and the four dates after it fill
            // elements eighteen to twenty-one.
            if (_patientLocationCode != null)           aSegment += _patientLocationCode.ToString()                 + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            aSegment += _date7String                                                                                + Settings.Data_Element_Separator;
            aSegment += _date8String                                                                                + Settings.Data_Element_Separator;
            aSegment += _date9String                                                                                + Settings.Data_Element_Separator;
            // Date10String is the last element, the twenty-first. A trailing separator follows it,
            // as with every other element.
            aSegment += _date10String                                                                               + Settings.Data_Element_Separator;

            return Utils.TerminateSegment(aSegment);
        }
    }
}
