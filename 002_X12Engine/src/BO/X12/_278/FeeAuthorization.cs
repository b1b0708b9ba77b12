/*
 * Carries one fee authorization record as plain properties with no behaviour. Numeric keys are
 * nullable longs, so a missing key is null instead of zero. The rest are string identifiers, a
 * date range, an admission date, a remark and a status string. Nothing here validates or links the
 * values: FromDate may be later than ToDate, and FeeAuthorizationStatus accepts any text. There is
 * no ToString override, so printing an instance yields only the type name.
 */
using System;

namespace X12Engine.BO.X12._278
{
    public class FeeAuthorization
    {
        #region "=== Public Properties ==="

        long? _feeAuthorizationSID;
        public long? FeeAuthorizationSID
        {
            get
            {
                return _feeAuthorizationSID;
            }
            set
            {
                _feeAuthorizationSID = value;
            }
        }

        /// <summary>
        /// FeeAuthorizationIEN and PatientIEN are strings, while the matching SID properties are
        /// nullable longs. The two forms are stored separately, and nothing keeps them consistent.
        /// </summary>
        string _feeAuthorizationIEN;
        public string FeeAuthorizationIEN
        {
            get
            {
                return _feeAuthorizationIEN;
            }
            set
            {
                _feeAuthorizationIEN = value;
            }
        }

        long? _patientSID;
        public long? PatientSID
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

        string _patientIEN;
        public string PatientIEN
        {
            get
            {
                return _patientIEN;
            }
            set
            {
                _patientIEN = value;
            }
        }

        long? _feeVendorSID;
        public long? FeeVendorSID
        {
            get
            {
                return _feeVendorSID;
            }
            set
            {
                _feeVendorSID = value;
            }
        }

        /// <summary>
        /// Sta3n is a nullable long here, while Institution, SFeeVendor and SPatient declare it as
        /// int?. Copying between them needs an explicit conversion.
        /// </summary>
        long? _sta3n;
        public long? Sta3n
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

        DateTime? _fromDate;
        public DateTime? FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                _fromDate = value;
            }
        }

        DateTime? _toDate;
        public DateTime? ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                _toDate = value;
            }
        }

        DateTime? _admissionDate;
        public DateTime? AdmissionDate
        {
            get
            {
                return _admissionDate;
            }
            set
            {
                _admissionDate = value;
            }
        }

        string _feeAuthorizationRemark;
        public string FeeAuthorizationRemark
        {
            get
            {
                return _feeAuthorizationRemark;
            }
            set
            {
                _feeAuthorizationRemark = value;
            }
        }

        string _feeAuthorizationStatus;
        public string FeeAuthorizationStatus
        {
            get
            {
                return _feeAuthorizationStatus;
            }
            set
            {
                _feeAuthorizationStatus = value;
            }
        }
        #endregion
    }
}
