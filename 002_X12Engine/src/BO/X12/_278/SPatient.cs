/*
 * Holds one patient's identifying and contact details as plain properties. These are a nullable
 * PatientSID and Sta3n, name parts, PatientSSN, a street address over two lines plus city, state,
 * zip and country, a nullable DateOfBirth and a Gender string. There is no behaviour: no
 * validation, no formatting and no ToString override.
 */
using System;

namespace X12Engine.BO.X12._278
{
    public class SPatient
    {
        #region "=== Public Properties ==="

        int? _patientSID;
        public int? PatientSID
        {
            get
            {
                return _patientSID;
            }
            set
            {
                _patientSID = value;
            }
        }

        int? _sta3n;
        public int? Sta3n
        {
            get
            {
                return _sta3n;
            }
            set
            {
                _sta3n = value;
            }
        }

        string _patientFirstName;
        public string PatientFirstName
        {
            get
            {
                return _patientFirstName;
            }
            set
            {
                _patientFirstName = value;
            }
        }

        string _patientLastName;
        public string PatientLastName
        {
            get
            {
                return _patientLastName;
            }
            set
            {
                _patientLastName = value;
            }
        }

        /// <summary>
        /// Kept as a string, so any formatting, such as leading zeros or dashes, stays exactly as
        /// assigned.
        /// </summary>
        string _patientSSN;
        public string PatientSSN
        {
            get
            {
                return _patientSSN;
            }
            set
            {
                _patientSSN = value;
            }
        }

        string _streetAddress1;
        public string StreetAddress1
        {
            get
            {
                return _streetAddress1;
            }
            set
            {
                _streetAddress1 = value;
            }
        }

        /// <summary>
        /// StreetAddress2 does not depend on StreetAddress1, and either may be null.
        /// </summary>
        string _streetAddress2;
        public string StreetAddress2
        {
            get
            {
                return _streetAddress2;
            }
            set
            {
                _streetAddress2 = value;
            }
        }

        string _city;
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        string _state;
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        /// <summary>
        /// Zip is a string too, so leading zeros survive and a value of any length can be stored.
        /// </summary>
        string _zip;
        public string Zip
        {
            get
            {
                return _zip;
            }
            set
            {
                _zip = value;
            }
        }

        string _country;
        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                _country = value;
            }
        }

        /// <summary>
        /// Nullable, so an unknown birth date is null instead of DateTime.MinValue. It has the same
        /// type as the dateOfBirth that EntityBase.GetPatientInfo returns.
        /// </summary>
        DateTime? _dateOfBirth;
        public DateTime? DateOfBirth
        {
            get
            {
                return _dateOfBirth;
            }
            set
            {
                _dateOfBirth = value;
            }
        }

        /// <summary>
        /// Gender is free text, with no set of allowed codes enforced.
        /// </summary>
        string _gender;
        public string Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                _gender = value;
            }
        }
        #endregion
    }
}
