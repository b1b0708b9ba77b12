/*
 * Names each segment id as a string constant equal to the name after its leading underscore.
 * Because they are const, the values can serve as switch case labels and compare directly with the
 * upper-cased id taken from a segment's first element.
 */
namespace X12Engine.BLL.X12._278.Common
{
    // X12 segment ids
    public static class SegmentType
    {
        public const string _HL = "HL";
        public const string _TRN = "TRN";
        public const string _UM = "UM";
        public const string _HCR = "HCR";
        public const string _REF = "REF";
        public const string _DTP = "DTP";
        public const string _HI = "HI";
        public const string _HSD = "HSD";
        public const string _CRC = "CRC";
        public const string _CL1 = "CL1";
        public const string _CR1 = "CR1";
        public const string _CR2 = "CR2";
        public const string _CR5 = "CR5";
        public const string _CR6 = "CR6";
        public const string _PWK = "PWK";
        public const string _MSG = "MSG";
        public const string _NM1 = "NM1";
        public const string _SV1 = "SV1";
        public const string _SV2 = "SV2";
        public const string _SV3 = "SV3";
        public const string _TOO = "TOO";
        /// <summary>
        /// MessageBaseManager.ParseSegments tests for the literal "SE" itself rather than this
        /// constant when it closes a transaction.
        /// </summary>
        public const string _SE = "SE";
    }
}
