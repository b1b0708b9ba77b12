/*
 * Holds the ISA elements and writes sixteen of them in order, each followed by the data element
 * separator, then passes the result to Utils.TerminateSegment. Apart from the control number,
 * which is zero-padded to nine digits, every value goes out exactly as stored. The fixed widths
 * ISA needs therefore come only from the stored strings; nothing here pads or trims them.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // ISA: Interchange control header; its fixed-width fields are written as they were parsed.
    [Serializable]
    public class ISA
    {
        /// <summary>
        /// Qualifiers are IDENTIFIERs and write only their code; the values they qualify are plain
        /// strings.
        /// </summary>
        private IDENTIFIER _authorizationInformationQualifier;
        private string _authorizationInformation;
        private IDENTIFIER _securityInformationQualifier;
        private string _securityInformation;
        private IDENTIFIER _interchangeSenderIdQualifier;
        private string _interchangeSenderId;
        private IDENTIFIER _interchangeReceiverIdQualifier;
        private string _interchangeReceiverId;
        /// <summary>
        /// ToString never reads this field or _interchangeTime; only the two string forms are
        /// written, so setting InterchangeDate alone leaves the output unchanged.
        /// </summary>
        private DateTime? _interchangeDate;
        private string _interchangeDateString;
        private DateTime? _interchangeTime;
        private string _interchangeTimeString;
        /// <summary>
        /// Kept as a string, so it is written as stored whatever its length, and a null value
        /// leaves the position empty.
        /// </summary>
        private string _repetitionSeperator;
        private IDENTIFIER _interchangeControlVersionNumber;
        /// <summary>
        /// Written as nine zero-padded digits, so 7 becomes "000000007". IEA uses the same padding,
        /// but its value is set separately.
        /// </summary>
        private int _interchangeControlNumber;
        private IDENTIFIER _acknowledgmentRequested;
        private IDENTIFIER _interchangeUsageIndicator;
        /// <summary>
        /// Written into the segment as stored. Nothing shown ties it to
        /// Settings.Component_Element_Separator, which COMPOSITE_ELEMENT uses to split and join.
        /// </summary>
        private string _componentElementSeparator;
        public IDENTIFIER AuthorizationInformationQualifier { get { return _authorizationInformationQualifier; } set { _authorizationInformationQualifier = value; } }
        public string AuthorizationInformation { get { return _authorizationInformation; } set { _authorizationInformation = value; } }
        public IDENTIFIER SecurityInformationQualifier { get { return _securityInformationQualifier; } set { _securityInformationQualifier = value; } }
        public string SecurityInformation { get { return _securityInformation; } set { _securityInformation = value; } }
        public IDENTIFIER InterchangeSenderIdQualifier { get { return _interchangeSenderIdQualifier; } set { _interchangeSenderIdQualifier = value; } }
        public string InterchangeSenderId { get { return _interchangeSenderId; } set { _interchangeSenderId = value; } }
        public IDENTIFIER InterchangeReceiverIdQualifier { get { return _interchangeReceiverIdQualifier; } set { _interchangeReceiverIdQualifier = value; } }
        public string InterchangeReceiverId { get { return _interchangeReceiverId; } set { _interchangeReceiverId = value; } }
        public DateTime? InterchangeDate { get { return _interchangeDate; } set { _interchangeDate = value; } }
        public string InterchangeDateString { get { return _interchangeDateString; } set { _interchangeDateString = value; } }
        public DateTime? InterchangeTime { get { return _interchangeTime; } set { _interchangeTime = value; } }
        public string InterchangeTimeString { get { return _interchangeTimeString; } set { _interchangeTimeString = value; } }
        public string RepetitionSeperator { get { return _repetitionSeperator; } set { _repetitionSeperator = value; } }
        public IDENTIFIER InterchangeControlVersionNumber { get { return _interchangeControlVersionNumber; } set { _interchangeControlVersionNumber = value; } }
        public int InterchangeControlNumber { get { return _interchangeControlNumber; } set { _interchangeControlNumber = value; } }
        public IDENTIFIER AcknowledgmentRequested { get { return _acknowledgmentRequested; } set { _acknowledgmentRequested = value; } }
        public IDENTIFIER InterchangeUsageIndicator { get { return _interchangeUsageIndicator; } set { _interchangeUsageIndicator = value; } }
        public string ComponentElementSeparator { get { return _componentElementSeparator; } set { _componentElementSeparator = value; } }
        public ISA()
        {
        }
        public override String ToString()
        {
            string buff = "ISA" + Settings.Data_Element_Separator;
            // A null qualifier leaves an empty position, which keeps later elements in place but
            // does not fill the fixed width.
            if (_authorizationInformationQualifier != null) buff += _authorizationInformationQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _authorizationInformation + Settings.Data_Element_Separator;
            if (_securityInformationQualifier != null) buff += _securityInformationQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _securityInformation + Settings.Data_Element_Separator;
            if (_interchangeSenderIdQualifier != null) buff += _interchangeSenderIdQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Sender and receiver IDs are not padded here, so a short value gives a shorter
            // segment.
            buff += _interchangeSenderId + Settings.Data_Element_Separator;
            if (_interchangeReceiverIdQualifier != null) buff += _interchangeReceiverIdQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _interchangeReceiverId + Settings.Data_Element_Separator;
            buff += _interchangeDateString + Settings.Data_Element_Separator;
            buff += _interchangeTimeString + Settings.Data_Element_Separator;
            buff += _repetitionSeperator + Settings.Data_Element_Separator;
            if (_interchangeControlVersionNumber != null) buff += _interchangeControlVersionNumber.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _interchangeControlNumber.ToString("000000000") + Settings.Data_Element_Separator;
            if (_acknowledgmentRequested != null) buff += _acknowledgmentRequested.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_interchangeUsageIndicator != null) buff += _interchangeUsageIndicator.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The component separator is the last element and is also followed by a data element
            // separator before termination.
            buff += _componentElementSeparator + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
