/*
 * Tests the code tables reached through Code and the composite HEALTH_CARE_CODE_INFORMATION
 * element. Validate accepts listed codes and a null value and refuses unlisted codes, empty codes
 * and unknown table names; the address tables check length and characters instead of a list.
 */
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278.IdentifierCodes;
using Xunit;

namespace X12Engine.Tests
{
    public class CodesTests
    {
        [Fact]
        public void ListedCodeIsAcceptedAndUnlistedRefused()
        {
            Assert.True(Code.Validate("GenderCode", new IDENTIFIER("F")));
            Assert.False(Code.Validate("GenderCode", new IDENTIFIER("Q")));
            // An empty code is refused, yet a null identifier in the next line is accepted, so
            // only an absent element passes without a value.
            Assert.False(Code.Validate("GenderCode", new IDENTIFIER("")));
            Assert.True(Code.Validate("GenderCode", null));
            Assert.False(Code.Validate("NoSuchTable", new IDENTIFIER("F")));
        }

        [Fact]
        public void GetIdentifierFindsTheListedCode()
        {
            Assert.Equal("A1", Code.GetIdentifier("ActionCode", "A1").Code);
            // An unlisted code gives null rather than an IDENTIFIER.
            Assert.Null(Code.GetIdentifier("ActionCode", "ZZ"));
        }

        [Fact]
        public void AddressCodesFollowTheirLengthRules()
        {
            // A two-letter state passes and a three-letter one is refused; "22030" passes while
            // "22" and "220 30" are refused, and a three-letter country passes while one letter is
            // refused.
            Assert.True(Code.Validate("StateOrProvinceCode", new IDENTIFIER("VA")));
            Assert.False(Code.Validate("StateOrProvinceCode", new IDENTIFIER("VIR")));
            Assert.True(Code.Validate("PostalCode", new IDENTIFIER("22030")));
            Assert.False(Code.Validate("PostalCode", new IDENTIFIER("22")));
            Assert.False(Code.Validate("PostalCode", new IDENTIFIER("220 30")));
            Assert.True(Code.Validate("CountryCode", new IDENTIFIER("USA")));
            Assert.False(Code.Validate("CountryCode", new IDENTIFIER("U")));
        }

        [Fact]
        public void CompositeElementIsWrittenBackAsItCameIn()
        {
            // The composite is split on ":" into its components, so ABF, J449, D8 and 20261201
            // land in order, and ToString joins them back into the same text.
            HEALTH_CARE_CODE_INFORMATION hi = new HEALTH_CARE_CODE_INFORMATION("ABF:J449:D8:20261201");
            Assert.Equal("ABF", hi.CodeListQualifierCode.Code);
            Assert.Equal("J449", hi.IndustryCode1);
            Assert.Equal("20261201", hi.DateTimePeriod);
            Assert.Equal("ABF:J449:D8:20261201", hi.ToString());
        }
    }
}
