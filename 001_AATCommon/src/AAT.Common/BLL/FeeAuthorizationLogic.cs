/*
 * Validates and splits a plus-separated authorization key into Sta3n, authorization IEN and
 * patient IEN, then asks FeeAuthorizationDb for the matching record. The patient, vendor and
 * date-range lookup is forwarded without any checks. Both lookups return the single record the
 * data layer finds, or null. Each call builds a fresh FeeAuthorizationDb, so no state is shared
 * between calls.
 */
using System;

namespace AAT.Common.BLL
{
    class FeeAuthorizationLogic
    {
        public static BO.FeeAuthorization GetFeeAuthorizationByUAK(string UAK)
        {
            if (string.IsNullOrEmpty(UAK))
                return null;

            //UAK format: Sta3n + FeeAuthorizationIEN + PatientIEN

            int Sta3n = 0;
            string FeeAuthorizationIEN = string.Empty;
            string PatientIEN = string.Empty;

            // Example: "7+42+99" gives Sta3n 7, IEN "42" and patient IEN "99"; any segments past
            // the third are ignored.
            string[] arrUAK = UAK.Split('+');
            if (arrUAK != null)
            {
                if(arrUAK.Length > 0)
                    int.TryParse(arrUAK[0], out Sta3n);

                if (arrUAK.Length > 1)
                    FeeAuthorizationIEN = arrUAK[1];

                if (arrUAK.Length > 2)
                    PatientIEN = arrUAK[2];

            }

            // All three parts must be present and Sta3n must be positive, so "0+42+99", "x+42+99"
            // (TryParse leaves 0) or "7++99" return null without querying.
            if (Sta3n <= 0 || string.IsNullOrEmpty(FeeAuthorizationIEN) || string.IsNullOrEmpty(PatientIEN))
                return null;

            DAL.FeeAuthorizationDb authDb = new DAL.FeeAuthorizationDb();
            return authDb.GetFeeAuthorizationByUAK(Sta3n,
                                                   FeeAuthorizationIEN,
                                                   PatientIEN );

        }

        public static BO.FeeAuthorization GetFeeAuthorizationByPVS(int PatientSID,
                                                                                int FeeVendorSID,
                                                                                DateTime FromDate,
                                                                                DateTime ToDate)
        {
            DAL.FeeAuthorizationDb authDb = new DAL.FeeAuthorizationDb();
            return authDb.GetFeeAuthorizationByPVS(PatientSID,
                                                   FeeVendorSID,
                                                   FromDate,
                                                   ToDate);

        }

    }
}
