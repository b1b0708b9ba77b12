/*
 * Tests the look-ups and the save of AAT.Common.BLL against the PostgreSQL database, each on rows
 * it inserts itself. Sql runs any one statement on a fresh connection and returns its first value,
 * and Patient inserts a patient whose every field is derived from one id, so each test can predict
 * the values it looks up.
 */
using System;
using AAT.Common.BLL;
using Npgsql;
using Xunit;

namespace X12Engine.Tests
{
    // Each test reads rows it inserts itself (ids 91xx) from the database that db/setup.sh made.
    public class AATCommonTests
    {
        /// <summary>
        /// The local test database that every test class in this project points at, including
        /// DatabaseTests and ProcessRequestTests through Settings.DBConnectionString.
        /// </summary>
        internal const string ConnectionString = "Server=localhost;Database=aat;User Id=aat;Password=aat";

        /// <summary>
        /// Opens and closes its own connection on each call and returns ExecuteScalar's result, the
        /// first column of the first row; INSERT statements use it too and ignore the result.
        /// </summary>
        internal static object Sql(string sql)
        {
            using (NpgsqlConnection cn = new NpgsqlConnection(ConnectionString))
            {
                cn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
                    return cmd.ExecuteScalar();
            }
        }

        // Patient <id>: IEN P<id>, station <id>, named F<id> L<id>, SSN <id> in 9 digits, born 1950-01-02.
        internal static void Patient(int id, int stateSID = 0, int countrySID = 0)
        {
            // ON CONFLICT DO NOTHING lets tests run again over rows a previous run left; {id:D9}
            // pads 9103 to "000009103", the SSN that PatientByLastNameAndSSN looks up.
            Sql($@"INSERT INTO app.Patient (PatientSID, PatientIEN, Sta3n, PatientFirstName, PatientLastName, PatientSSN,
                   DateOfBirth, StateSID, CountrySID) VALUES ({id}, 'P{id}', {id}, 'F{id}', 'L{id}', '{id:D9}',
                   '1950-01-02', {stateSID}, {countrySID}) ON CONFLICT DO NOTHING");
        }

        [Fact]
        public void FeeAuthorizationByUAKComesWithItsPatient()
        {
            Patient(9101);
            Sql(@"INSERT INTO app.FeeAuthorization (FeeAuthorizationSID, FeeAuthorizationIEN, Sta3n, PatientSID)
                  VALUES (9101, 'A9101', 9101, 9101) ON CONFLICT DO NOTHING");

            // The UAK is station, authorization IEN and patient IEN joined by "+", and the result
            // gives the same three-part key back.
            Assert.Equal("9101+A9101+P9101", FeeAuthorizationLogic.GetFeeAuthorizationByUAK("9101+A9101+P9101").UAK);
            // A key with only two of the three parts finds nothing and gives null.
            Assert.Null(FeeAuthorizationLogic.GetFeeAuthorizationByUAK("9101+A9101"));
        }

        [Fact]
        public void FeeAuthorizationByPatientVendorAndDates()
        {
            Sql(@"INSERT INTO app.FeeAuthorization (FeeAuthorizationSID, FeeAuthorizationIEN, Sta3n, PatientSID, FeeVendorSID,
                  FromDate, ToDate) VALUES (9102, 'A9102', 9102, 9102, 9102, '2020-01-01', '2020-12-31') ON CONFLICT DO NOTHING");

            // 2020-06-01 to 2020-06-02 lies inside the 2020 authorization, so it is found even
            // though no patient row 9102 was inserted.
            Assert.Equal("A9102", FeeAuthorizationLogic.GetFeeAuthorizationByPVS(9102, 9102, new DateTime(2020, 6, 1), new DateTime(2020, 6, 2)).FeeAuthorizationIEN);
            // The same patient and vendor with dates in 2021 fall outside the range and give null.
            Assert.Null(FeeAuthorizationLogic.GetFeeAuthorizationByPVS(9102, 9102, new DateTime(2021, 6, 1), new DateTime(2021, 6, 2)));
        }

        [Fact]
        public void PatientByLastNameAndSSN()
        {
            Patient(9103);
            Assert.Equal(9103, SPatientLogic.GetPatientByLastNameAndSSN("L9103", "000009103").PatientSID);
        }

        [Fact]
        public void PatientByNameAndDateOfBirth()
        {
            Patient(9104);
            Assert.Equal(9104, SPatientLogic.GetPatientByNameAndDOB("L9104", "F9104", new DateTime(1950, 1, 2)).PatientSID);
        }

        [Fact]
        public void PatientByIdWithStateAndCountry()
        {
            Sql("INSERT INTO app.State (StateSID, StateAbbrev) VALUES (9105, 'VA') ON CONFLICT DO NOTHING");
            Sql("INSERT INTO app.Country (CountrySID, FIPSCode) VALUES (9105, 'US') ON CONFLICT DO NOTHING");
            Patient(9105, 9105, 9105);

            AAT.Common.BO.SPatient patient = SPatientLogic.GetPatientById(9105);
            // State and Country are filled from the rows that the patient's StateSID and
            // CountrySID point at, giving "VA" and "US".
            Assert.Equal("L9105 VA US", patient.PatientLastName + " " + patient.State + " " + patient.Country);
        }

        [Fact]
        public void VendorByIDNumber()
        {
            Sql("INSERT INTO app.FeeVendor (FeeVendorSID, Sta3n, IDNumber) VALUES (9106, 9106, 'ID9106') ON CONFLICT DO NOTHING");
            Assert.Equal(9106, SFeeVendorLogic.GetVendorByIDNumber("ID9106").FeeVendorSID);
        }

        [Fact]
        public void InstitutionByStation()
        {
            Sql("INSERT INTO app.Institution (InstitutionSID, Sta3n, InstitutionName) VALUES (9107, 9107, 'I9107') ON CONFLICT DO NOTHING");
            Assert.Equal("I9107", InstitutionLogic.GetInstitutionById(9107).InstitutionName);
        }

        [Fact]
        public void SavingARequestReturnsItsNewId()
        {
            // Save returns the new RequestSID, which the check then uses to read the row back from
            // dbo.Request.
            int id = RequestLogic.Save(new AAT.Common.BO.Request { RequestReceived = DateTime.Now, UAK = "U9108" });
            Assert.Equal("U9108", Sql("SELECT UAK FROM dbo.Request WHERE RequestSID = " + id));
        }
    }
}
