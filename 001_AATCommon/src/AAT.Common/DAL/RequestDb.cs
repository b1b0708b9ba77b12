/*
 * Saves a Request by passing every property to the usp_SaveRequest stored procedure. It returns
 * the single value the procedure selects back, as an int.
 */
using System.Data.SqlClient;
using System.Data;

namespace AAT.Common.DAL
{
    class RequestDb
    {
        public int Save(BO.Request request)
        {
            int RequestSID = 0;

            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();

                using (SqlCommand cmd = new SqlCommand("dbo.usp_SaveRequest", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.AddWithValue("@RequestID", request.RequestID);
                    cmd.Parameters.AddWithValue("@RequestReceived", request.RequestReceived);
                    cmd.Parameters.AddWithValue("@StartDate", request.StartDate);
                    cmd.Parameters.AddWithValue("@EndDate", request.EndDate);
                    cmd.Parameters.AddWithValue("@HCCHRequestID", request.HCCHRequestID);
                    cmd.Parameters.AddWithValue("@UAK", request.UAK);
                    cmd.Parameters.AddWithValue("@MessageText", request.MessageText);
                    // PatientSID, FeeVendorSID and ServiceTypeCode go through DBUtils before being
                    // bound. StartDate, EndDate and HCCHRequestID are bound directly.
                    cmd.Parameters.AddWithValue("@PatientSID", DBUtils.GetIntValue(request.PatientSID));
                    cmd.Parameters.AddWithValue("@FeeVendorSID", DBUtils.GetIntValue(request.FeeVendorSID));
                    cmd.Parameters.AddWithValue("@ServiceTypeCode", DBUtils.GetStringValue(request.ServiceTypeCode));

                    // ExecuteScalar returns the first column of the first row. The cast throws
                    // NullReferenceException when there is no row, and InvalidCastException when
                    // that column is not a SQL int.
                    RequestSID = (int)cmd.ExecuteScalar();
                }
            }

            return RequestSID;
        }
    }
}
