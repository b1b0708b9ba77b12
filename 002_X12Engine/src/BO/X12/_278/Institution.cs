/*
 * Pairs a Sta3n number with an institution name as two separate properties with no validation.
 * Sta3n is int?, so it can be null.
 */
namespace X12Engine.BO.X12._278
{
    public class Institution
    {
        #region "=== Public Properties ==="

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

        string _institutionName;
        public string InstitutionName
        {
            get
            {
                return _institutionName;
            }
            set
            {
                _institutionName = value;
            }
        }
        #endregion
    }
}
