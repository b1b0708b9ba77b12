/*
 * Tests AuthorizationManager's vendor and patient look-ups against the database, each on rows it
 * inserts itself.
 */
using System.Collections.Generic;
using X12Engine.BLL.X12._278;
using X12Engine.BO.X12._278;
using Xunit;

namespace X12Engine.Tests
{
    // AuthorizationManager's look-ups, on rows each test inserts itself (ids 92xx).
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            // xUnit builds a new instance for each test, so the static connection string is set
            // again before every test, including after a test that points it elsewhere.
            Settings.DBConnectionString = AATCommonTests.ConnectionString;
        }

        [Fact]
        public void VendorByNPI()
        {
            AATCommonTests.Sql("INSERT INTO app.FeeVendor (FeeVendorSID, Sta3n, NPI) VALUES (9201, 9201, 'N9201') ON CONFLICT DO NOTHING");
            MessageBase messageBase = new MessageBase();

            // Assert.Single also fails if more than one vendor carries that NPI.
            SFeeVendor vendor = Assert.Single(new AuthorizationManager().GetVendorByNPI("N9201", ref messageBase));
            Assert.Equal(9201, vendor.Sta3n);
        }

        [Fact]
        public void PatientInTheUSGetsStateFromItsStateSID()
        {
            AATCommonTests.Sql("INSERT INTO app.State (StateSID, StateAbbrev) VALUES (9202, 'TX') ON CONFLICT DO NOTHING");
            AATCommonTests.Sql("INSERT INTO app.Country (CountrySID, FIPSCode) VALUES (9202, 'US') ON CONFLICT DO NOTHING");
            AATCommonTests.Patient(9202, 9202, 9202);

            // The look-up is by SSN text, and the patient's StateSID leads to the state
            // abbreviation "TX".
            List<SPatient> patients = new AuthorizationManager().GetPatient("000009202");
            Assert.Equal("TX", Assert.Single(patients).State);
        }
    }
}
