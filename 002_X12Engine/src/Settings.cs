/*
 * Keeps process-wide configuration in static fields. These are the X12 separator characters read
 * by every segment's ToString and by Utils, plus a transaction type, a connection string and three
 * flags. Each value is a plain static with a public setter, so a change applies to all later
 * rendering and counting in the process. Reset puts back only two of the separators.
 */
using System;


namespace X12Engine
{
    // X12 Separators
    public static class Settings
    {
        // Separators
        private static string _transType = "005010X217";
        /// <summary>
        /// The segment classes write this character after every element, and Utils.TerminateSegment
        /// strips its trailing copies.
        /// </summary>
        private static char _dataElementSeparator = '*';
        /// <summary>
        /// Utils.CountSegments counts this character. If it is set to '^', TerminateSegment also
        /// appends a CR LF after each segment.
        /// </summary>
        private static char _segmentTerminator = '~';
        private static char _repetitionSeparator = '^';
        /// <summary>
        /// Utils.TerminateSegment ignores this character; Utils.TerminateComponent trims its
        /// trailing copies.
        /// </summary>
        private static char _componentElementSeparator = ':';
        private static string _DBConnectionString = "";
        private static Boolean _isFY15 = false;
        private static Boolean _IsClient = false;
        private static Boolean _IsLocalHost = false;
        public static Boolean IsLocalHost
        {
            get
            {
                return _IsLocalHost;
            }
            set
            {
                _IsLocalHost = value;
            }
        }
        public static Boolean IsFY15
        {
            get
            {
                return _isFY15;
            }
            set
            {
                _isFY15 = value;
            }
        }

        public static Boolean IsClient
        {
            get
            {
                return _IsClient;
            }
            set
            {
                _IsClient = value;
            }
        }
        public static string DBConnectionString
        {
            get
            {
                return _DBConnectionString;
            }
            set
            {
                _DBConnectionString = value;
            }
        }

        public static string TransType
        {
            get
            {
                return _transType;
            }
            set
            {
                _transType = value;
            }
        }

        public static char Data_Element_Separator
        {
            get
            {
                return _dataElementSeparator;
            }
            set
            {
                _dataElementSeparator = value;
            }
        }

        public static char Repetition_Separator
        {
            get
            {
                return _repetitionSeparator;
            }
            set
            {
                _repetitionSeparator = value;
            }
        }

        public static char Component_Element_Separator
        {
            get
            {
                return _componentElementSeparator;
            }
            set
            {
                _componentElementSeparator = value;
            }
        }
        public static char Segment_Terminator
        {
            get
            {
                return _segmentTerminator;
            }
            set
            {
                _segmentTerminator = value;
            }
        }

        /// <summary>
        /// Restores the repetition and component separators to their defaults. The data element
        /// separator and the segment terminator keep whatever was last assigned.
        /// </summary>
        public static void Reset()
        {
            _repetitionSeparator = '^';
            _componentElementSeparator = ':';
        }

    }

}
