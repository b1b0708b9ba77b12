/*
 * Reads the city, state or province, postal and country elements of an N4 segment into an N4
 * object. No code-list validation is done and requestValidation is left untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class N4Manager
    {
        public static N4 Parse(string segment, ref List<AAA> requestValidation)
        {
            N4 n4 = new N4();

            // The locals default to empty strings and are assigned after the split, so every
            // property is set even for a short segment. For example, N4*X yields city X and three
            // IDENTIFIERs built from empty strings.
            string cityName = "";
            string stateOrProvinceCode = "";
            string postalCode = "";
            string countryCode = "";
            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                if (elements.Length > 1)//City Name
                    cityName = elements[1];
                if (elements.Length > 2)//State Or Province Code
                    stateOrProvinceCode = elements[2];
                if (elements.Length > 3)//Postal Code
                    postalCode = elements[3];
                if (elements.Length > 4)//Country Code
                    countryCode = elements[4];
            }
            n4.CityName = cityName;
            n4.StateOrProvinceCode = new IDENTIFIER(stateOrProvinceCode);
            n4.PostalCode = new IDENTIFIER(postalCode);
            n4.CountryCode = new IDENTIFIER(countryCode);
            return n4;
        }
    }
}
