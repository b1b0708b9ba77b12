/*
 * Holds a DMG segment's eleven elements as settable fields and writes them back out in ToString,
 * each in its fixed position. Nothing here parses or validates values; callers fill the
 * properties.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // DMG: Demographic information.
    [Serializable]
    public class DMG
    {
        private IDENTIFIER _dateTimePeriodFormatQualifier;
        private string _dateTimePeriod;
        private IDENTIFIER _genderCode;
        private IDENTIFIER _maritalStatusCode;
        private COMPOSITE_RACE_OR_ETHNICITY_INFORMATION _compositeRaceOrEthnicityInformation;
        private IDENTIFIER _citizenshipStatusCode;
        private IDENTIFIER _countryCode;
        private IDENTIFIER _basisOfVerificationCode;
        /// <summary>
        /// Written with decimal.ToString(), which follows the current culture's number format.
        /// </summary>
        private decimal? _quantity;
        private IDENTIFIER _codeListQualifierCode;
        private string _industryCode;
        public IDENTIFIER DateTimePeriodFormatQualifier { get { return _dateTimePeriodFormatQualifier; } set { _dateTimePeriodFormatQualifier = value; } }
        public string DateTimePeriod { get { return _dateTimePeriod; } set { _dateTimePeriod = value; } }
        public IDENTIFIER GenderCode { get { return _genderCode; } set { _genderCode = value; } }
        public IDENTIFIER MaritalStatusCode { get { return _maritalStatusCode; } set { _maritalStatusCode = value; } }
        public COMPOSITE_RACE_OR_ETHNICITY_INFORMATION CompositeRaceOrEthnicityInformation { get { return _compositeRaceOrEthnicityInformation; } set { _compositeRaceOrEthnicityInformation = value; } }
        public IDENTIFIER CitizenshipStatusCode { get { return _citizenshipStatusCode; } set { _citizenshipStatusCode = value; } }
        public IDENTIFIER CountryCode { get { return _countryCode; } set { _countryCode = value; } }
        public IDENTIFIER BasisOfVerificationCode { get { return _basisOfVerificationCode; } set { _basisOfVerificationCode = value; } }
        public decimal? Quantity { get { return _quantity; } set { _quantity = value; } }
        public IDENTIFIER CodeListQualifierCode { get { return _codeListQualifierCode; } set { _codeListQualifierCode = value; } }
        public string IndustryCode { get { return _industryCode; } set { _industryCode = value; } }
        public DMG()
        {
        }
        /// <summary>
        /// Builds the segment by concatenation, and every element, present or not, is followed by
        /// one separator. Absent values therefore leave empty positions and later elements keep
        /// their places. With '*' as the separator and only D8, 19800101 and F set, the text is
        /// "DMG*D8*19800101*F" followed by nine '*'. That raw string, trailing separators included,
        /// goes to Utils.TerminateSegment.
        /// </summary>
        public override String ToString()
        {
            string buff = "DMG" + Settings.Data_Element_Separator;
            if (_dateTimePeriodFormatQualifier != null) buff += _dateTimePeriodFormatQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // A null string concatenates as empty, so plain string fields need no null check.
            buff += _dateTimePeriod + Settings.Data_Element_Separator;
            if (_genderCode != null) buff += _genderCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_maritalStatusCode != null) buff += _maritalStatusCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The composite supplies its own text from COMPOSITE_ELEMENT.ToString, with its
            // components joined by the component separator inside this one data element.
            if (_compositeRaceOrEthnicityInformation != null) buff += _compositeRaceOrEthnicityInformation.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_citizenshipStatusCode != null) buff += _citizenshipStatusCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_countryCode != null) buff += _countryCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_basisOfVerificationCode != null) buff += _basisOfVerificationCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Uses HasValue because the field is a nullable decimal. An unset quantity leaves the
            // element empty, while 0 is written as "0".
            if (_quantity.HasValue) buff += _quantity.Value.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_codeListQualifierCode != null) buff += _codeListQualifierCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The last element also gets a trailing separator before termination.
            buff += _industryCode + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
