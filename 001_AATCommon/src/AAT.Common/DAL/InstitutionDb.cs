/*
 * Loads one institution by Sta3n via the usp_GetInstitutionById stored procedure and maps the
 * first returned row to an Institution, or returns null when none comes back. The connection is
 * opened per call from the AATConnection setting. It is closed when the using block ends,
 * including on the early return.
 */
using System.Data.SqlClient;
using System.Data;

namespace AAT.Common.DAL
{
    class InstitutionDb
    {
        public BO.Institution GetInstitutionById(int Sta3n)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetInstitutionById", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sta3n", Sta3n);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // A second matching row, if any, is ignored.
                        if (dr.Read())
                        {
                            return ParseInstitution(dr);
                        }
                    }
                }
            }

            return null;
        }

        private BO.Institution ParseInstitution(SqlDataReader dr)
        {
            // Columns are read by name, so the procedure's result must carry all nine; a missing
            // one throws IndexOutOfRangeException.
            BO.Institution institution = new BO.Institution();

            institution.InstitutionSID = DBUtils.GetIntValue(dr["InstitutionSID"]);
            institution.InstitutionIEN = DBUtils.GetStringValue(dr["InstitutionIEN"]);
            institution.Sta3n = DBUtils.GetIntValue(dr["Sta3n"]);
            institution.InstitutionName = DBUtils.GetStringValue(dr["InstitutionName"]);
            institution.StreetAddress1 = DBUtils.GetStringValue(dr["StreetAddress1"]);
            institution.StreetAddress2 = DBUtils.GetStringValue(dr["StreetAddress2"]);
            institution.City = DBUtils.GetStringValue(dr["City"]);
            institution.StateAbbrev = DBUtils.GetStringValue(dr["StateAbbrev"]);
            institution.Zip = DBUtils.GetStringValue(dr["Zip"]);

            return institution;
        }
    }
}
