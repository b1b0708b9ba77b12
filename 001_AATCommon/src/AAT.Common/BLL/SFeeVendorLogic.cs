/*
 * Looks up a fee vendor by IDNumber through SFeeVendorDb; the result is null when no row matches.
 */
namespace AAT.Common.BLL
{
    class SFeeVendorLogic
    {
        public static BO.SFeeVendor GetVendorByIDNumber(string IDNumber)
        {
            DAL.SFeeVendorDb vendorDb = new DAL.SFeeVendorDb();
            return vendorDb.GetVendorByIDNumber(IDNumber);
        }
    }
}
