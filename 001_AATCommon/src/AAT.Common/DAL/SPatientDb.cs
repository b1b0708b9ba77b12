/*
 * Looks up a single patient in SQL Server by one of three keys, each through its own stored
 * procedure: last name with SSN, last and first name with an optional birth date, or PatientSID.
 * Every lookup opens a connection from the AATConnection setting, reads only the first row and
 * maps it with ParseSPatient, returning null when nothing comes back. FeeAuthorizationDb also
 * reaches GetPatientById through SPatientLogic, to attach a patient to each fee authorization it
 * reads.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace AAT.Common.DAL
{
    class SPatientDb
    {

        public BO.SPatient GetPatientByLastNameAndSSN(string PatientLastName, string PatientSSN)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetPatientByLastNameAndSSN", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@PatientLastName", PatientLastName);
                    // Both values are bound as given, with no trimming or formatting in this
                    // method.
                    cmd.Parameters.AddWithValue("@PatientSSN", PatientSSN);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // If several patients match, only the first row the procedure returns is
                        // used.
                        if (dr.Read())
                        {
                            return ParseSPatient(dr);
                        }
                    }
                }
            }

            return null;
        }


        public BO.SPatient GetPatientByNameAndDOB(string PatientLastName, string PatientFirstName, DateTime? DateOfBirth)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetPatientByNameAndDOB", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@PatientLastName", PatientLastName);
                    cmd.Parameters.AddWithValue("@PatientFirstName", PatientFirstName);
                    // When DateOfBirth is null, the parameter's Value is null rather than
                    // DBNull.Value. SqlClient then leaves the parameter out of the call, so the
                    // procedure falls back to that parameter's default, or fails if it has none.
                    cmd.Parameters.AddWithValue("@DateOfBirth", DateOfBirth);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            return ParseSPatient(dr);
                        }
                    }
                }
            }

            return null;
        }

        public BO.SPatient GetPatientById(int PatientSID)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetPatientById", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    // A PatientSID of zero or below is still sent; FeeAuthorizationDb only calls
                    // this with a positive one.
                    cmd.Parameters.AddWithValue("@PatientSID", PatientSID);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            return ParseSPatient(dr);
                        }
                    }
                }
            }

            return null;
        }

        private BO.SPatient ParseSPatient(SqlDataReader dr)
        {
            // POWFlag is not mapped and stays null. Every other property is read from the column
            // of the same name, so a result set missing any of those columns throws
            // IndexOutOfRangeException.
            BO.SPatient sPatient = new BO.SPatient();

            sPatient.PatientSID = DBUtils.GetIntValue(dr["PatientSID"]);
            sPatient.PatientIEN = DBUtils.GetStringValue(dr["PatientIEN"]);
            sPatient.Sta3n = DBUtils.GetIntValue(dr["Sta3n"]);
            sPatient.PatientFirstName = DBUtils.GetStringValue(dr["PatientFirstName"]);
            sPatient.PatientLastName = DBUtils.GetStringValue(dr["PatientLastName"]);
            sPatient.PatientSSN = DBUtils.GetStringValue(dr["PatientSSN"]);
            sPatient.StreetAddress1 = DBUtils.GetStringValue(dr["StreetAddress1"]);
            sPatient.StreetAddress2 = DBUtils.GetStringValue(dr["StreetAddress2"]);
            sPatient.StreetAddress3 = DBUtils.GetStringValue(dr["StreetAddress3"]);
            sPatient.City = DBUtils.GetStringValue(dr["City"]);
            sPatient.State = DBUtils.GetStringValue(dr["State"]);
            sPatient.PostalCode = DBUtils.GetStringValue(dr["PostalCode"]);
            sPatient.Country = DBUtils.GetStringValue(dr["Country"]);
            // The three date columns go through the date helper into nullable DateTime properties.
            sPatient.DateOfBirth = DBUtils.GetDateValue(dr["DateOfBirth"]);
            sPatient.Gender = DBUtils.GetStringValue(dr["Gender"]);
            sPatient.EnteredIntoFileDate = DBUtils.GetDateValue(dr["EnteredIntoFileDate"]);
            sPatient.LastUpdated = DBUtils.GetDateValue(dr["LastUpdated"]);
            sPatient.VistaName = DBUtils.GetStringValue(dr["VistaName"]);

            return sPatient;
        }
    }
}
