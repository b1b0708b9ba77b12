/*
 * Pairs a patient SID with a fee vendor SID. Both are plain int, not nullable, so an instance left
 * unset reports 0 for each instead of null.
 */
namespace X12Engine.BO.X12._278
{
    public class PatientVendor
    {
        #region "=== Public Properties ==="
        
        int _patientSID;
        public int PatientSID
        {
            get
            {
                return _patientSID;
            }
            set
            {
                _patientSID = value;
            }
        }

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
        #endregion
    }
}
