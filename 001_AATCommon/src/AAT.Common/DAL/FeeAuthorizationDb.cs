/*
 * Reads a fee authorization from SQL Server through one of two stored procedures: by Sta3n plus
 * IENs, or by patient, vendor and date range. The first result row is mapped to a
 * FeeAuthorization. Each call opens its own connection from the AATConnection setting and disposes
 * it on return. Mapping also loads the patient by PatientSID through SPatientLogic, which opens a
 * second connection while the first reader is still open.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace AAT.Common.DAL
{
    class FeeAuthorizationDb
    {
        public BO.FeeAuthorization GetFeeAuthorizationByUAK(int Sta3n,
                                                            string FeeAuthorizationIEN,
                                                            string PatientIEN)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetFeeAuthorizationByUAK", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@Sta3n", Sta3n);
                    cmd.Parameters.AddWithValue("@FeeAuthorizationIEN", FeeAuthorizationIEN);
                    cmd.Parameters.AddWithValue("@PatientIEN", PatientIEN);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first row is used; any further rows are ignored, and an empty
                        // result falls through to return null.
                        if (dr.Read())
                        {
                            // Returning inside the using blocks still disposes the reader, command
                            // and connection.
                            return ParseFeeAuthorization(dr);
                        }
                    }
                }
            }

            return null;
        }


        public BO.FeeAuthorization GetFeeAuthorizationByPVS(int PatientSID,
                                                            int FeeVendorSID,
                                                            DateTime FromDate,
                                                            DateTime ToDate)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetFeeAuthorizationByPVS", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@PatientSID", PatientSID);
                    cmd.Parameters.AddWithValue("@FeeVendorSID", FeeVendorSID);
                    cmd.Parameters.AddWithValue("@FromDate", FromDate);
                    cmd.Parameters.AddWithValue("@ToDate", ToDate);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            return ParseFeeAuthorization(dr);
                        }
                    }
                }
            }

            return null;
        }

        private BO.FeeAuthorization ParseFeeAuthorization(SqlDataReader dr)
        {
            // TypeOfCare and Services are not read from the row and stay null.
            BO.FeeAuthorization feeAuthorization = new BO.FeeAuthorization();

            // Each indexer access throws IndexOutOfRangeException if the procedure's result set
            // lacks that column name.
            feeAuthorization.FeeAuthorizationSID = DBUtils.GetIntValue(dr["FeeAuthorizationSID"]);
            feeAuthorization.FeeAuthorizationIEN = DBUtils.GetStringValue(dr["FeeAuthorizationIEN"]);
            feeAuthorization.PatientSID = DBUtils.GetIntValue(dr["PatientSID"]);
            feeAuthorization.PatientIEN = DBUtils.GetStringValue(dr["PatientIEN"]);
            feeAuthorization.Sta3n = DBUtils.GetIntValue(dr["Sta3n"]);
            feeAuthorization.FromDate = DBUtils.GetDateValue(dr["FromDate"]);
            feeAuthorization.ToDate = DBUtils.GetDateValue(dr["ToDate"]);
            feeAuthorization.FeeProgramSID = DBUtils.GetIntValue(dr["FeeProgramSID"]);
            feeAuthorization.FeeVendorSID = DBUtils.GetIntValue(dr["FeeVendorSID"]);

            // The patient is fetched only for a positive PatientSID; otherwise SPatient stays null
            // and the UAK getter ends the key with "0".
            if (DBUtils.GetIntValue(dr["PatientSID"]) > 0)
            {
                // This adds a separate database round trip for each authorization, made before the
                // outer reader is closed.
                feeAuthorization.SPatient = BLL.SPatientLogic.GetPatientById(DBUtils.GetIntValue(dr["PatientSID"]));
            }

            return feeAuthorization;
        }
    }
}
