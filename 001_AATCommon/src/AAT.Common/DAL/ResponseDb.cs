/*
 * Writes a Response through the usp_SaveResponse stored procedure on a per-call connection. It
 * sends RequestID, Sta3n, FeeAuthorizationSID and MessageText and ignores any result.
 */
using System.Data.SqlClient;
using System.Data;

namespace AAT.Common.DAL
{
    class ResponseDb
    {
        public void Save(BO.Response response)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.usp_SaveResponse", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@RequestID", response.RequestID);
                    cmd.Parameters.AddWithValue("@Sta3n", response.Sta3n);
                    cmd.Parameters.AddWithValue("@FeeAuthorizationSID", response.FeeAuthorizationSID);
                    cmd.Parameters.AddWithValue("@MessageText", response.MessageText);

                    // The affected-row count from ExecuteNonQuery is discarded, so the caller gets
                    // no ID or confirmation back.
                    cmd.ExecuteNonQuery();
                }
            }
        }

    }
}
