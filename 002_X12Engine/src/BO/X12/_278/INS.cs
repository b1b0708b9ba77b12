/*
 * Holds the seventeen INS elements as settable fields and writes them in order in ToString.
 * Nothing here parses or checks values, so the caller decides which elements are filled. Each
 * element is followed by one data element separator whether or not it has a value, so an absent
 * value leaves an empty position and the elements after it keep their places.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // INS: Insured benefit.
    [Serializable]
    public class INS
    {
        /// <summary>
        /// The first of two yes/no codes. The second, _yesNoConditionOrResponseCode2, is written
        /// tenth, after the student status code.
        /// </summary>
        private IDENTIFIER _yesNoConditionOrResponseCode1;
        private IDENTIFIER _individualRelationshipCode;
        private IDENTIFIER _maintenanceTypeCode;
        private IDENTIFIER _maintenanceReasonCode;
        private IDENTIFIER _benefitStatusCode;
        /// <summary>
        /// A composite, so its components come out joined by the component separator inside one
        /// data element.
        /// </summary>
        private MEDICARE_STATUS_CODE _medicareStatusCode;
        private IDENTIFIER _consolidatedOmnibusBudgetReconciliationActQualifying;
        private IDENTIFIER _employmentStatusCode;
        private IDENTIFIER _studentStatusCode;
        private IDENTIFIER _yesNoConditionOrResponseCode2;
        /// <summary>
        /// Paired with _dateTimePeriod, which follows it. Only the qualifier's code is written, and
        /// nothing checks the period against it.
        /// </summary>
        private IDENTIFIER _dateTimePeriodFormatQualifier;
        private string _dateTimePeriod;
        private IDENTIFIER _confidentialityCode;
        private string _cityName;
        private IDENTIFIER _stateOrProvinceCode;
        private IDENTIFIER _contryCode;
        /// <summary>
        /// Nullable, so an unset number leaves the element empty, while 0 is written as "0".
        /// </summary>
        private int? _number;
        public IDENTIFIER YesNoConditionOrResponseCode1 { get { return _yesNoConditionOrResponseCode1; } set { _yesNoConditionOrResponseCode1 = value; } }
        public IDENTIFIER IndividualRelationshipCode { get { return _individualRelationshipCode; } set { _individualRelationshipCode = value; } }
        public IDENTIFIER MaintenanceTypeCode { get { return _maintenanceTypeCode; } set { _maintenanceTypeCode = value; } }
        public IDENTIFIER MaintenanceReasonCode { get { return _maintenanceReasonCode; } set { _maintenanceReasonCode = value; } }
        public IDENTIFIER BenefitStatusCode { get { return _benefitStatusCode; } set { _benefitStatusCode = value; } }
        public MEDICARE_STATUS_CODE MedicareStatusCode { get { return _medicareStatusCode; } set { _medicareStatusCode = value; } }
        public IDENTIFIER ConsolidatedOmnibusBudgetReconciliationActQualifying { get { return _consolidatedOmnibusBudgetReconciliationActQualifying; } set { _consolidatedOmnibusBudgetReconciliationActQualifying = value; } }
        public IDENTIFIER EmploymentStatusCode { get { return _employmentStatusCode; } set { _employmentStatusCode = value; } }
        public IDENTIFIER StudentStatusCode { get { return _studentStatusCode; } set { _studentStatusCode = value; } }
        public IDENTIFIER YesNoConditionOrResponseCode2 { get { return _yesNoConditionOrResponseCode2; } set { _yesNoConditionOrResponseCode2 = value; } }
        public IDENTIFIER DateTimePeriodFormatQualifier { get { return _dateTimePeriodFormatQualifier; } set { _dateTimePeriodFormatQualifier = value; } }
        public string DateTimePeriod { get { return _dateTimePeriod; } set { _dateTimePeriod = value; } }
        public IDENTIFIER ConfidentialityCode { get { return _confidentialityCode; } set { _confidentialityCode = value; } }
        public string CityName { get { return _cityName; } set { _cityName = value; } }
        public IDENTIFIER StateOrProvinceCode { get { return _stateOrProvinceCode; } set { _stateOrProvinceCode = value; } }
        public IDENTIFIER ContryCode { get { return _contryCode; } set { _contryCode = value; } }
        public int? Number { get { return _number; } set { _number = value; } }
        public INS()
        {
        }
        /// <summary>
        /// With '*' as the separator, setting only the first yes/no code to Y and the relationship
        /// code to 18 gives "INS*Y*18" followed by sixteen '*'. That string is then passed to
        /// Utils.TerminateSegment.
        /// </summary>
        public override String ToString()
        {
            string buff = "INS" + Settings.Data_Element_Separator;
            // IDENTIFIER.ToString returns only the code, so any description carried by the
            // identifier is not written.
            if (_yesNoConditionOrResponseCode1 != null) buff += _yesNoConditionOrResponseCode1.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_individualRelationshipCode != null) buff += _individualRelationshipCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_maintenanceTypeCode != null) buff += _maintenanceTypeCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_maintenanceReasonCode != null) buff += _maintenanceReasonCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_benefitStatusCode != null) buff += _benefitStatusCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The composite text comes from COMPOSITE_ELEMENT.ToString, after
            // Utils.TerminateComponent.
            if (_medicareStatusCode != null) buff += _medicareStatusCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_consolidatedOmnibusBudgetReconciliationActQualifying != null) buff += _consolidatedOmnibusBudgetReconciliationActQualifying.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_employmentStatusCode != null) buff += _employmentStatusCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_studentStatusCode != null) buff += _studentStatusCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_yesNoConditionOrResponseCode2 != null) buff += _yesNoConditionOrResponseCode2.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_dateTimePeriodFormatQualifier != null) buff += _dateTimePeriodFormatQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Plain strings need no null check, because concatenating null gives an empty element.
            buff += _dateTimePeriod + Settings.Data_Element_Separator;
            if (_confidentialityCode != null) buff += _confidentialityCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The city name is written as stored, so it must not contain the data element
            // separator, or later elements would shift.
            buff += _cityName + Settings.Data_Element_Separator;
            if (_stateOrProvinceCode != null) buff += _stateOrProvinceCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_contryCode != null) buff += _contryCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Uses HasValue rather than a null comparison, to match the nullable int field.
            if (_number.HasValue) buff += _number.Value.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The string handed over still ends in a separator after the seventeenth element.
            return Utils.TerminateSegment(buff);
        }
    }
}
