/*
 * Holds a GS header's elements and writes them in a fixed order, each followed by the data element
 * separator, then hands the text to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // GS: Functional group header.
    [Serializable]
    public class GS
    {
        private IDENTIFIER _functionalIdentifierCode;
        private string _applicationSendersCode;
        private string _applicationReceiversCode;
        /// <summary>
        /// ToString never reads this field or _time; only _dateString and _timeString are written,
        /// so changing Date alone leaves the output unchanged.
        /// </summary>
        private DateTime? _date;
        private string _dateString;
        private DateTime? _time;
        private string _timeString;
        /// <summary>
        /// Written unpadded, unlike the nine-digit control numbers in ISA and IEA, and written as 0
        /// when never set.
        /// </summary>
        private int _groupControlNumber;
        private IDENTIFIER _responsibleAgencyCode;
        private string _versionReleaseIndustryIdentifierCode;
        public IDENTIFIER FunctionalIdentifierCode { get { return _functionalIdentifierCode; } set { _functionalIdentifierCode = value; } }
        public string ApplicationSendersCode { get { return _applicationSendersCode; } set { _applicationSendersCode = value; } }
        public string ApplicationReceiversCode { get { return _applicationReceiversCode; } set { _applicationReceiversCode = value; } }
        public DateTime? Date { get { return _date; } set { _date = value; } }
        public string DateString { get { return _dateString; } set { _dateString = value; } }
        public DateTime? Time { get { return _time; } set { _time = value; } }
        public string TimeString { get { return _timeString; } set { _timeString = value; } }
        public int GroupControlNumber { get { return _groupControlNumber; } set { _groupControlNumber = value; } }
        public IDENTIFIER ResponsibleAgencyCode { get { return _responsibleAgencyCode; } set { _responsibleAgencyCode = value; } }
        public string VersionReleaseIndustryIdentifierCode { get { return _versionReleaseIndustryIdentifierCode; } set { _versionReleaseIndustryIdentifierCode = value; } }
        public GS()
        {
        }
        public override String ToString()
        {
            string buff = "GS" + Settings.Data_Element_Separator;
            // A null IDENTIFIER leaves the position empty so that the later elements keep their
            // places.
            if (_functionalIdentifierCode != null) buff += _functionalIdentifierCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _applicationSendersCode + Settings.Data_Element_Separator;
            buff += _applicationReceiversCode + Settings.Data_Element_Separator;
            // Date and time go out as the stored strings, with no formatting taken from the
            // DateTime? fields.
            buff += _dateString + Settings.Data_Element_Separator;
            buff += _timeString + Settings.Data_Element_Separator;
            buff += _groupControlNumber.ToString() + Settings.Data_Element_Separator;
            if (_responsibleAgencyCode != null) buff += _responsibleAgencyCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The last element is also followed by a separator before Utils.TerminateSegment is
            // applied.
            buff += _versionReleaseIndustryIdentifierCode + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
