/*
 * Holds DTP01 qualifier codes as string constants, each named by an underscore before its own
 * value. Because they are const, they can serve as switch case labels.
 */
namespace X12Engine.BLL.X12._278.Common
{
    // DTP01 date/time qualifiers
    public static class DateQualifier
    {
        public const string _439 = "439";
        public const string _484 = "484";
        public const string _ABC = "ABC";
        public const string _431 = "431";
        public const string _AAH = "AAH";
        public const string _435 = "435";
        public const string _096 = "096";
        public const string _102 = "102";
        public const string _036 = "036";
        public const string _007 = "007";
        public const string _881 = "881";
        public const string _472 = "472";
    }
}
