/*
 * Models a DTP segment made of a date qualifier, a format qualifier and the period text. The two
 * date constructors write the period either as a single yyyyMMdd date under D8 or as start-end
 * under RD8. GetDate and GetDates read it back through Utils.ParseDate by checking that same
 * format qualifier, and ToString emits the segment. The period text only has meaning together with
 * its format qualifier, so set both when using the property setters.
 */
using System;
using X12Engine.BLL.X12._278;

using X12Engine;
namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class DTP
    {
        private IDENTIFIER _dateTimeQualifier;
        private IDENTIFIER _dateTimePeriodFormatQualifier;
        private string _dateTimePeriod;
        public IDENTIFIER DateTimeQualifier
        {
            get { return _dateTimeQualifier; }
            set { _dateTimeQualifier = value; }
        }
        public IDENTIFIER DateTimePeriodFormatQualifier
        {
            get { return _dateTimePeriodFormatQualifier; }
            set { _dateTimePeriodFormatQualifier = value; }
        }
        public string DateTimePeriod
        {
            get { return _dateTimePeriod; }
            set { _dateTimePeriod = value; }
        }

        public DTP()
        {
        }

        /// <summary>
        /// Only the calendar date is kept; the time of day in date1 is dropped by the yyyyMMdd
        /// format.
        /// </summary>
        public DTP(string dateTimeQualifier, DateTime date1)
        {
            _dateTimeQualifier = new IDENTIFIER(dateTimeQualifier);
            _dateTimePeriodFormatQualifier = new IDENTIFIER("D8");
            _dateTimePeriod = date1.ToString("yyyyMMdd");
        }

        public DTP(string dateTimeQualifier, DateTime date1, DateTime date2)
        {
            _dateTimeQualifier = new IDENTIFIER(dateTimeQualifier);
            // The comparison includes the time of day. Two values on the same day with date2 later
            // still give RD8 with the same date on both sides. An equal or earlier date2 falls
            // back to D8, and date2 is discarded.
            if (date2 > date1)
            {
                _dateTimePeriodFormatQualifier = new IDENTIFIER("RD8");
                _dateTimePeriod = date1.ToString("yyyyMMdd") + "-" + date2.ToString("yyyyMMdd");
            }
            else
            {
                _dateTimePeriodFormatQualifier = new IDENTIFIER("D8");
                _dateTimePeriod = date1.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// Sets only date1, which for RD8 is the start date. The ref is left as the caller passed
        /// it when the format qualifier is null or is any code other than D8 or RD8. It becomes
        /// null when the period text is empty or does not parse.
        /// </summary>
        public void GetDate(ref DateTime? date1)
        {
            if (_dateTimePeriodFormatQualifier != null)
            {
                if (_dateTimePeriodFormatQualifier.Code == "D8")
                {
                    date1 = Utils.ParseDate(_dateTimePeriod, "yyyyMMdd");
                }
                else if (_dateTimePeriodFormatQualifier.Code == "RD8")
                {
                    string[] parts = _dateTimePeriod.Split('-');
                    if (parts != null)
                    {
                        if (parts.Length > 0) date1 = Utils.ParseDate(parts[0], "yyyyMMdd");
                    }
                }
            }
        }

        public void GetDates(ref DateTime? date1, ref DateTime? date2)
        {
            if (_dateTimePeriodFormatQualifier != null)
            {
                if (_dateTimePeriodFormatQualifier.Code == "D8")
                {
                    date1 = Utils.ParseDate(_dateTimePeriod, "yyyyMMdd");
                    // A single D8 date serves as both the start and the end.
                    date2 = date1;
                }
                else if (_dateTimePeriodFormatQualifier.Code == "RD8")
                {
                    string[] parts = _dateTimePeriod.Split('-');
                    if (parts != null)
                    {
                        if (parts.Length > 0) date1 = Utils.ParseDate(parts[0], "yyyyMMdd");
                        // An RD8 text without a '-' fills date1 only and leaves date2 as it was
                        // passed in.
                        if (parts.Length > 1) date2 = Utils.ParseDate(parts[1], "yyyyMMdd");
                    }
                }
            }
        }

        public override String ToString()
        {
            string buff = "DTP" + Settings.Data_Element_Separator;
            if (_dateTimeQualifier != null)
                buff += _dateTimeQualifier.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_dateTimePeriodFormatQualifier != null)
                buff += _dateTimePeriodFormatQualifier.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            buff += _dateTimePeriod + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
