/*
 * Models the ST header segment with its three elements and renders it as X12 text through
 * ToString. It uses the same separator and termination helpers as BHT and SE.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable()]
    public class ST
    {
        public ST() 
        {
        }
        #region "=== Public Properties ==="
        IDENTIFIER _transactionSetIdentifierCode;
        public IDENTIFIER TransactionSetIdentifierCode
        {
            get
            {
                return _transactionSetIdentifierCode;
            }
            set
            {
                _transactionSetIdentifierCode = value;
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

        string _implementationConventionReference;
        public string ImplementationConventionReference
        {
            get
            {
                return _implementationConventionReference;
            }
            set
            {
                _implementationConventionReference = value;
            }
        }
        #endregion
        /// <summary>
        /// Each element is followed by one separator whether it is set or not, so positions stay
        /// fixed, and a null identifier or string gives an empty element. With separator "*", an
        /// identifier whose ToString gives "278", control number "0001" and no convention
        /// reference, the text before termination is "ST*278*0001**".
        /// </summary>
        public override string ToString()
        {
            string strReturn = "ST" + Settings.Data_Element_Separator;
            if (_transactionSetIdentifierCode != null)
                strReturn += _transactionSetIdentifierCode.ToString() + Settings.Data_Element_Separator;
            else
                strReturn += Settings.Data_Element_Separator;

            strReturn += _transactionSetControlNumber + Settings.Data_Element_Separator;

            strReturn += _implementationConventionReference + Settings.Data_Element_Separator;

            return Utils.TerminateSegment(strReturn);

        }
        
    }
}
