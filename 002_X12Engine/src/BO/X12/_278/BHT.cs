/*
 * Models the BHT segment of an X12 278 transaction and turns it into segment text. Callers fill
 * the properties, then ToString writes the six data elements in a fixed order after the "BHT" tag.
 * Each element ends with Settings.Data_Element_Separator, and the result is passed to
 * Utils.TerminateSegment. Empty or null fields still produce their separator, so element positions
 * never shift.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable()]
    public class BHT
    {
        public BHT() 
        {
        }
        #region "=== Public Properties ==="
        IDENTIFIER _hierarchicalStructureCode;
        public IDENTIFIER HierarchicalStructureCode
        {
            get
            {
                return _hierarchicalStructureCode;
            }
            set
            {
                _hierarchicalStructureCode = value;
            }
        }

        IDENTIFIER _transactionSetPurposeCode;
        public IDENTIFIER TransactionSetPurposeCode
        {
            get
            {
                return _transactionSetPurposeCode;
            }
            set
            {
                _transactionSetPurposeCode = value;
            }
        }

        string _referenceIdentification;
        public string ReferenceIdentification
        {
            get
            {
                return _referenceIdentification;
            }
            set
            {
                _referenceIdentification = value;
            }
        }

        /// <summary>
        /// Date and Time sit alongside DateString and TimeString, but ToString never reads them.
        /// Only the string forms reach the output, so setting Date alone leaves that element empty.
        /// </summary>
        DateTime? _date;
        public DateTime? Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        string _dateString;
        public string DateString
        {
            get
            {
                return _dateString;
            }
            set
            {
                _dateString = value;
            }
        }

        DateTime? _time;
        public DateTime? Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        string _timeString;
        public string TimeString
        {
            get
            {
                return _timeString;
            }
            set
            {
                _timeString = value;
            }
        }

        IDENTIFIER _transactionTypeCode;
        public IDENTIFIER TransactionTypeCode
        {
            get
            {
                return _transactionTypeCode;
            }
            set
            {
                _transactionTypeCode = value;
            }
        }
        #endregion
        /// <summary>
        /// Every element adds exactly one separator, whether it is set or not. With separator "*"
        /// and nothing set, the text before termination is "BHT*******": one separator after the
        /// tag and one for each of the six elements.
        /// </summary>
        public override string ToString()
        {
            string strReturn = "BHT" + Settings.Data_Element_Separator;
            // Calling ToString on a null IDENTIFIER would throw a NullReferenceException, so this
            // branch writes only the separator to hold the element's place.
            if (_hierarchicalStructureCode != null)
                strReturn += _hierarchicalStructureCode.ToString() + Settings.Data_Element_Separator;
            else
                strReturn += Settings.Data_Element_Separator;

            if (_transactionSetPurposeCode != null)
                strReturn += _transactionSetPurposeCode.ToString() + Settings.Data_Element_Separator;
            else
                strReturn += Settings.Data_Element_Separator;

            // Plain string fields need no null check, because concatenating a null string in C#
            // yields an empty element.
            strReturn += _referenceIdentification + Settings.Data_Element_Separator;
            
            strReturn += _dateString + Settings.Data_Element_Separator;

            strReturn += _timeString + Settings.Data_Element_Separator;

            if (_transactionTypeCode != null)
                strReturn += _transactionTypeCode.ToString() + Settings.Data_Element_Separator;
            else
                strReturn += Settings.Data_Element_Separator;

            return Utils.TerminateSegment(strReturn);

        }
        
    }
}
