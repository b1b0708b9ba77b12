/*
 * Shared static helpers for the X12 engine. They cover lenient parsing of dates, times and numbers
 * that returns null or zero instead of throwing, segment and component termination used by every
 * segment's ToString, code-set membership tests, small array helpers and a file logger.
 * Termination and counting read their separators from Settings at call time. LogEvent reads and
 * updates AAAManager.ProcessDateTime, so consecutive log calls report the time between them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;
using X12Engine.Properties;

using X12Engine.BLL.X12._278;

using X12Engine.BO.X12._278;

namespace X12Engine
{
    public static class Utils
    {
        /// <summary>
        /// Parses the element against dateFormat, which defaults to yyyyMMdd, after cutting the
        /// element to the format's length. A 12-character date-and-time element is therefore read
        /// by its first 8 characters. Empty or unparseable input gives null. The fixed en-US
        /// culture keeps the result independent of the machine's locale.
        /// </summary>
        public static DateTime? ParseDate(string element, string dateFormat)
        {
            if (String.IsNullOrEmpty(element)) return null;

            DateTime rtn = DateTime.MinValue;
            if (String.IsNullOrEmpty(dateFormat)) { dateFormat = "yyyyMMdd"; }

            int size = element.Length < dateFormat.Length ? element.Length : dateFormat.Length;

            if (DateTime.TryParseExact(element.Substring(0, size), dateFormat, new CultureInfo("en-US"), DateTimeStyles.None, out rtn))
                return rtn;

            return null;
        }

        /// <summary>
        /// With no format given, the pattern is chosen by length, from HHmm for 4 characters to
        /// HHmmssff for 8. NoCurrentDateDefault stops a time-only value from taking today's date.
        /// When date is given, its year, month and day are joined with the parsed time, so "1230"
        /// with a date yields that date at 12:30. Empty input or a failed parse gives null.
        /// </summary>
        public static DateTime? ParseTime(string element, string dateFormat, DateTime? date)
        {
            if (String.IsNullOrEmpty(element)) return null;

            DateTime rtn = DateTime.MinValue;
            if (String.IsNullOrEmpty(dateFormat))
            {
                if (element.Length == 4) { dateFormat = "HHmm"; }
                if (element.Length == 5) { dateFormat = "HHmms"; }
                if (element.Length == 6) { dateFormat = "HHmmss"; }
                if (element.Length == 7) { dateFormat = "HHmmssf"; }
                if (element.Length == 8) { dateFormat = "HHmmssff"; }
            }

            int size = element.Length < dateFormat.Length ? element.Length : dateFormat.Length;

            if (DateTime.TryParseExact(element.Substring(0, size), dateFormat, new CultureInfo("en-US"), DateTimeStyles.NoCurrentDateDefault, out rtn))
            {
                if (date != null)
                {
                    DateTime d = (DateTime)date;
                    rtn = new DateTime(d.Year, d.Month, d.Day, rtn.Hour, rtn.Minute, rtn.Second, rtn.Millisecond);
                }
                return rtn;
            }

            return null;
        }
        /// <summary>
        /// Returns 0 for null or for text that decimal.TryParse rejects, so a zero result looks the
        /// same as failed input. Parsing uses the current culture.
        /// </summary>
        public static decimal ParseDecimal(string element)
        {
            decimal rtn = 0;
            if (decimal.TryParse(element, out rtn))
                return rtn;

            return Decimal.Zero;
        }

        /// <summary>
        /// Follows the same rule as ParseDecimal for whole numbers; text beyond the int range also
        /// gives 0.
        /// </summary>
        public static int ParseInt(string element)
        {
            int rtn = 00;
            if (int.TryParse(element, out rtn))
                return rtn;

            return 0;
        }

        /// <summary>
        /// Drops every trailing data element separator so empty trailing elements vanish, then
        /// appends the segment terminator. With the default separators, "NM1*A**" becomes "NM1*A~",
        /// and interior empty elements keep their separators.
        /// </summary>
        public static string TerminateSegment(string segment)
        {
            while (segment.Substring(segment.Length - 1, 1) == Settings.Data_Element_Separator.ToString())
                segment = segment.Substring(0, segment.Length - 1);

            if (Settings.Segment_Terminator.ToString() == "^")
            {
                return segment + Settings.Segment_Terminator.ToString() + "\r\n";
            }
            else
            {
                return segment + Settings.Segment_Terminator.ToString();
            }
        }

        /// <summary>
        /// Strips trailing component separators but leaves at least one character, so "A:B::"
        /// becomes "A:B" and ":::" becomes ":". An empty string and the literal "::" are returned
        /// unchanged; that check uses the literal text, not the current separator.
        /// </summary>
        public static string TerminateComponent(string component)
        {
            if (component.Length == 0 || component == "::") return component;
            while (component.Substring(component.Length - 1, 1) == Settings.Component_Element_Separator.ToString() && component.Length > 1)
                component = component.Substring(0, component.Length - 1);
            return component;
        }

        /// <summary>
        /// Returns true for eleven segment IDs. The comparison is exact and case-sensitive, and
        /// null or any other ID gives false. The three entity-code tests below work the same way
        /// against their own lists.
        /// </summary>
        public static bool IsEntitySegment(string segmentId)
        {
            switch (segmentId)
            {
                case "NM1":
                case "REF":
                case "N2":
                case "N3":
                case "N4":
                case "PER":
                case "AAA":
                case "PRV":
                case "DMG":
                case "INS":
                case "DTP":
                    return true;
            }
            return false;
        }

        public static bool IsContactEntity(string code)
        {
            switch (code)
            {
                case "00":
                case "CA":
                case "GG":
                    return true;
            }
            return false;
        }

        public static bool IsProviderEntity(string code)
        {
            switch (code)
            {
                case "SJ":
                case "71":
                case "72":
                case "73":
                case "77":
                case "AAJ":
                case "DD":
                case "DK":
                case "DN":
                case "FA":
                case "G3":
                case "P3":
                case "QB":
                case "QV":
                    return true;
            }
            return false;
        }

        public static bool IsTransportEntity(string code)
        {
            switch (code)
            {
                case "45":
                case "FS":
                case "ND":
                case "PW":
                case "R3":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Cuts the input before each next occurrence of key. After the first cut, the search
        /// starts just past the key at the front, so every piece after the first keeps its leading
        /// key. For example, "A~B~C" split on "~" gives "A", "~B" and "~C". When the key is absent,
        /// the whole input is the only element.
        /// </summary>
        public static string[] Split(string input, string key)
        {
            string[] lines = null;

            int count = input.IndexOf(key);
            while (count > 0)
            {
                string item = input.Substring(0, count);
                AddToArray(ref lines, item);
                input = input.Remove(0, count);
                count = input.IndexOf(key, key.Length);
            }
            AddToArray(ref lines, input);

            return lines;
        }

        /// <summary>
        /// Grows the array by one slot per call through Array.Resize, which copies into a new
        /// array; the ref parameter hands that new array back. A null array starts at length one,
        /// and the value always goes in the last slot.
        /// </summary>
        public static void AddToArray<t>(ref t[] arrObject, t obj)
        {
            if (arrObject == null)
            {
                arrObject = (t[])Array.CreateInstance(typeof(t), 1);
            }
            else
            {
                Array.Resize(ref arrObject, arrObject.Length + 1);
            }
            arrObject.SetValue(obj, arrObject.GetUpperBound(0));
        }

        /// <summary>
        /// Looks for an exact match across the items; a null array gives false.
        /// </summary>
        public static bool Contains(string[] arrObject, string obj)
        {
            if (arrObject != null)
            {
                foreach (string item in arrObject)
                {
                    if (item == obj) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With ignoreCase set, both sides are upper-cased before comparing, and the exact
        /// comparison is still tried when that fails.
        /// </summary>
        public static bool Contains(string[] arrObject, string obj, bool ignoreCase)
        {
            if (arrObject != null)
            {
                foreach (string item in arrObject)
                {
                    if (ignoreCase && item.ToUpper() == obj.ToUpper()) return true;
                    else if (item == obj) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts every occurrence of the current segment terminator, so the result equals the
        /// number of segments only when that character appears at segment ends alone. Null or empty
        /// text gives 0.
        /// </summary>
        public static int CountSegments(string message)
        {
            int count = 0;
            if (!String.IsNullOrEmpty(message))
            {
                char[] segs = message.ToCharArray();
                if (segs != null)
                {
                    foreach (char c in segs)
                    {
                        if (c == Settings.Segment_Terminator) count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns 0 for null and for anything Convert.ToInt32 cannot convert, such as non-numeric
        /// text or DBNull.Value; every exception is caught. GetLongValue below does the same for
        /// 64-bit values.
        /// </summary>
        public static int GetIntValue(object obj)
        {
            try
            {
                if (obj != null)
                {
                    return Convert.ToInt32(obj);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static long GetLongValue(object obj)
        {
            try
            {
                if (obj != null)
                {
                    return Convert.ToInt64(obj);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Null gives an empty string; any other value uses its own ToString.
        /// </summary>
        public static string GetStringValue(object obj)
        {
            if (obj != null)
            {
                return obj.ToString();
            }
            return "";
        }

        /// <summary>
        /// Null, or a value that Convert.ToDateTime rejects, gives null.
        /// </summary>
        public static DateTime? GetDateValue(object obj)
        {
            try
            {
                DateTime? d = null;

                if (obj != null)
                {
                    d = Convert.ToDateTime(obj);
                    return d;
                }
                else
                {
                    return d;
                }

            }
            catch (Exception)
            {
                return null;

            }
        }

        /// <summary>
        /// Appends a divider line, the current time, and the content with the milliseconds elapsed
        /// since AAAManager.ProcessDateTime to a file named from today's year, month and day. It
        /// appends when the file exists and creates it otherwise. Resetting ProcessDateTime
        /// afterwards makes the next call measure from this one. Any exception is swallowed, and in
        /// that case the reset is skipped.
        /// </summary>
        public static void LogEvent(string logContent)
        {
            try
            {
                TimeSpan dt = DateTime.Now - AAAManager.ProcessDateTime;

                
                string log = @"C:\Program Files\VistAFee5010\AETService\Logs\AETLog_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + ".txt";

                if (File.Exists(log))
                {
                    using (var outputFile = File.AppendText(log))
                    {
                        outputFile.WriteLine("\r\n-----------------------------------------------------------------------");
                        outputFile.WriteLine(DateTime.Now);
                        outputFile.WriteLine(logContent + " - " +
                        dt.TotalMilliseconds + " milliseconds");
                    }
                }
                else
                {
                    using (var outputFile = new StreamWriter(log))
                    {
                        outputFile.WriteLine("\r\n-----------------------------------------------------------------------");
                        outputFile.WriteLine(DateTime.Now);
                        outputFile.WriteLine(logContent + " - " +
                        dt.TotalMilliseconds + " milliseconds");
                    }
                }
                AAAManager.ProcessDateTime = DateTime.Now;
            }
            catch (Exception)
            {
            }
        }

        public static void ClearLog()
        {
        }

        public static string GetLog()
        {
            System.Text.StringBuilder buff = new System.Text.StringBuilder();
            return buff.ToString();
        }
    }
}
