/*
 * Models the SE trailer segment and renders it as X12 text through ToString.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable()]
    public class SE
    {
        public SE() 
        {
        }
        #region "=== Public Properties ==="
        int? _numberOfIncludedSegments;
        public int? NumberOfIncludedSegments
        {
            get
            {
                return _numberOfIncludedSegments;
            }
            set
            {
                _numberOfIncludedSegments = value;
            }
        }

        string _transactionSetControlNumber;
        public string TransactionSetControlNumber
        {
            get
            {
                return _transactionSetControlNumber;
            }
            set
            {
                _transactionSetControlNumber = value;
            }
        }
        #endregion
        /// <summary>
        /// Writes "SE", the segment count and the control number, each followed by the separator,
        /// then passes the text to Utils.TerminateSegment. A null count leaves an empty element.
        /// With separator "*", count 25 and control number "0001", the text before termination is
        /// "SE*25*0001*".
        /// </summary>
        public override string ToString()
        {
            string strReturn = "SE" + Settings.Data_Element_Separator;
            if (_numberOfIncludedSegments != null)
                strReturn += _numberOfIncludedSegments.Value.ToString() + Settings.Data_Element_Separator;
            else
                strReturn += Settings.Data_Element_Separator;

            strReturn += _transactionSetControlNumber + Settings.Data_Element_Separator;

            return Utils.TerminateSegment(strReturn);

        }
        
    }
}
