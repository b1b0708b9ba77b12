/*
 * Pairs a fee vendor SID, a non-nullable int that defaults to 0, with a nullable Sta3n. It only
 * stores the two values, with no checks and no ToString override.
 */
namespace X12Engine.BO.X12._278
{
    public class SFeeVendor
    {
        #region "=== Public Properties ==="
                
        int _feeVendorSID;
        public int FeeVendorSID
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

        int? _sta3n;
        public int? Sta3n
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
        #endregion
    }
}
