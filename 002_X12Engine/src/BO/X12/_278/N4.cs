/*
 * Holds and writes an N4 segment: city, then state or province, postal and country codes, each
 * followed by the data element separator.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // N4: Geographic location.
    [Serializable]
    public class N4
    {
        private string _cityName;
        private IDENTIFIER _stateOrProvinceCode;
        /// <summary>
        /// The postal code is kept as an IDENTIFIER, so only its code string is written.
        /// </summary>
        private IDENTIFIER _postalCode;
        private IDENTIFIER _countryCode;
        public string CityName { get { return _cityName; } set { _cityName = value; } }
        public IDENTIFIER StateOrProvinceCode { get { return _stateOrProvinceCode; } set { _stateOrProvinceCode = value; } }
        public IDENTIFIER PostalCode { get { return _postalCode; } set { _postalCode = value; } }
        public IDENTIFIER CountryCode { get { return _countryCode; } set { _countryCode = value; } }
        public N4()
        {
        }
        /// <summary>
        /// With '*' as the separator and only the city set to X, the string passed to
        /// Utils.TerminateSegment is "N4*X" followed by four '*'.
        /// </summary>
        public override String ToString()
        {
            string buff = "N4" + Settings.Data_Element_Separator;
            buff += _cityName + Settings.Data_Element_Separator;
            if (_stateOrProvinceCode != null) buff += _stateOrProvinceCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_postalCode != null) buff += _postalCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_countryCode != null) buff += _countryCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
