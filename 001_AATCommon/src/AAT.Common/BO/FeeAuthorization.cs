/*
 * Holds one fee authorization row plus the patient loaded for it. It also builds the
 * plus-separated key that FeeAuthorizationLogic parses back into Sta3n, authorization IEN and
 * patient IEN.
 */
using System;

namespace AAT.Common.BO
{
    class FeeAuthorization
    {
        public int? FeeAuthorizationSID { get; set; }
        public string FeeAuthorizationIEN { get; set; }
        public string PatientIEN { get; set; }
        public int? PatientSID { get; set; }
        public int? Sta3n { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int? FeeProgramSID { get; set; }
        public int? FeeVendorSID { get; set; }
        public string TypeOfCare { get; set; }
        public string Services { get; set; }
        public SPatient SPatient { get; set; }
        public string UAK
        {
            get
            {
                // Missing parts become "0". Sta3n 7, IEN "42" and SPatient.PatientIEN "99" give
                // "7+42+99", while a null Sta3n and no SPatient give "0+42+0".
                string sUAK = string.Empty;
                if (Sta3n.HasValue)
                    sUAK += Sta3n.Value.ToString() + "+";
                else
                    sUAK += "0+";

                if (!string.IsNullOrEmpty(FeeAuthorizationIEN))
                    sUAK += FeeAuthorizationIEN + "+";
                else
                    sUAK += "0+";

                // The last part comes from the attached SPatient, not from this object's own
                // PatientIEN, so it stays "0" until a patient has been loaded.
                if (SPatient != null && !string.IsNullOrEmpty(SPatient.PatientIEN))
                    sUAK += SPatient.PatientIEN;
                else
                    sUAK += "0";

                return sUAK;
            }
        }
    }
}
