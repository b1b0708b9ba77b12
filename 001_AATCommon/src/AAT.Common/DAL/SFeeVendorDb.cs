/*
 * Finds a fee vendor by IDNumber through the usp_GetVendorByIDNumber stored procedure and maps the
 * first row returned to an SFeeVendor, or returns null if there is none. Each call uses its own
 * connection from the AATConnection setting, disposed when the method returns.
 */
using System.Data.SqlClient;
using System.Data;

namespace AAT.Common.DAL
{
    class SFeeVendorDb
    {
        public BO.SFeeVendor GetVendorByIDNumber(string IDNumber)
        {
            using (SqlConnection cn = new SqlConnection(Properties.Settings.Default.AATConnection))
            {
                cn.Open();
                using (SqlCommand cmd = new SqlCommand("dbo.usp_GetVendorByIDNumber", cn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // IDNumber is bound as given, with no trimming or formatting here.
                    cmd.Parameters.AddWithValue("@IDNumber", IDNumber);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first row counts, so if several vendors share an IDNumber, the
                        // procedure's row order decides which one is returned.
                        if (dr.Read())
                        {
                            return ParseSFeeVendor(dr);
                        }
                    }
                }
            }

            return null;
        }

        private BO.SFeeVendor ParseSFeeVendor(SqlDataReader dr)
        {
            BO.SFeeVendor feeVendor = new BO.SFeeVendor();

            // Fields are copied in declaration order from same-named columns; a missing column
            // throws IndexOutOfRangeException.
            feeVendor.FeeVendorSID = DBUtils.GetIntValue(dr["FeeVendorSID"]);
            feeVendor.FeeVendorIEN = DBUtils.GetStringValue(dr["FeeVendorIEN"]);
            feeVendor.Sta3n = DBUtils.GetIntValue(dr["Sta3n"]);
            feeVendor.FeeVendor = DBUtils.GetStringValue(dr["FeeVendor"]);
            feeVendor.StreetAddress = DBUtils.GetStringValue(dr["StreetAddress"]);
            feeVendor.StreetAddress2 = DBUtils.GetStringValue(dr["StreetAddress2"]);
            feeVendor.City = DBUtils.GetStringValue(dr["City"]);
            feeVendor.StateSID = DBUtils.GetIntValue(dr["StateSID"]);
            feeVendor.StateAbbrev = DBUtils.GetStringValue(dr["StateAbbrev"]);
            feeVendor.ZipCode = DBUtils.GetStringValue(dr["ZipCode"]);
            feeVendor.NPI = DBUtils.GetStringValue(dr["NPI"]);
            feeVendor.IDNumber = DBUtils.GetStringValue(dr["IDNumber"]);
            feeVendor.TaxIDSSNIndicator = DBUtils.GetStringValue(dr["TaxIDSSNIndicator"]);
            feeVendor.TaxonomyCode = DBUtils.GetStringValue(dr["TaxonomyCode"]);

            return feeVendor;
        }
    }
}
