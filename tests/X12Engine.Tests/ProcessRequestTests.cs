/*
 * Runs whole 278 request strings through AuthorizationManager.ProcessRequest and checks the
 * response text and the log and queue rows it leaves. Request is one valid interchange; Process
 * returns the response after one text replacement, which lets each test break or extend exactly
 * one part of it. The constructor inserts every row the valid request needs, so a test that
 * changes nothing gets an authorization back.
 */
using System;
using X12Engine.BLL.X12._278;
using X12Engine.BO.X12._278;
using Xunit;

namespace X12Engine.Tests
{
    // 278 requests answered end to end, on rows inserted here (ids 93xx): station 9300, vendor NPI 9300000001,
    // patient F9300 L9300 (SSN 000009300) and authorization A9300 for December 2026.
    public class ProcessRequestTests
    {
        /// <summary>
        /// Twelve characters come before "ISA"; ParsedRequestGivesPatientVendorAndDates drops them
        /// with Substring(12) before calling ParseSegments.
        /// </summary>
        const string Request = "000000000000ISA*00*          *00*          *ZZ*SUBMITTER      *ZZ*842610001      *261210*1200*^*00501*000000001*0*T*:~" +
            "GS*HI*SUBMITTER*842610001*20261210*1200*1*X*005010X217~ST*278*0001*005010X217~BHT*0007*13*REF123*20261210*1200~" +
            "HL*1**20*1~NM1*X3*2*VA FEE PROGRAM*****PI*842610001~HL*2*1*21*1~NM1*1P*2*CLINIC*****XX*9300000001~" +
            "HL*3*2*22*1~NM1*IL*1*L9300*F9300****MI*000009300~DMG*D8*19500102*M~HL*4*3*EV*0~TRN*1*111099*9012345678~" +
            "UM*HS*I*1~DTP*AAH*RD8*20261201-20261231~SE*14*0001~GE*1*1~IEA*1*000000001~";

        public ProcessRequestTests()
        {
            Settings.DBConnectionString = AATCommonTests.ConnectionString;
            // The remark row has no ON CONFLICT clause, so it is deleted first; each run thus
            // holds exactly one remark, R9300, for authorization 9300.
            AATCommonTests.Sql(@"INSERT INTO app.State VALUES (9300, 'VA') ON CONFLICT DO NOTHING;
                INSERT INTO app.Country VALUES (9300, 'US') ON CONFLICT DO NOTHING;
                INSERT INTO app.Institution (InstitutionSID, Sta3n, InstitutionName) VALUES (9300, 9300, 'TEST VAMC') ON CONFLICT DO NOTHING;
                INSERT INTO app.FeeVendor (FeeVendorSID, Sta3n, NPI) VALUES (9300, 9300, '9300000001') ON CONFLICT DO NOTHING;
                INSERT INTO app.FeeAuthorization (FeeAuthorizationSID, FeeAuthorizationIEN, Sta3n, PatientSID, FeeVendorSID, FromDate, ToDate)
                    VALUES (9300, 'A9300', 9300, 9300, 9300, '2026-12-01', '2026-12-31') ON CONFLICT DO NOTHING;
                DELETE FROM app.FeeAuthorizationRemark WHERE FeeAuthorizationSID = 9300;
                INSERT INTO app.FeeAuthorizationRemark VALUES (9300, 'R9300')");
            AATCommonTests.Patient(9300, 9300, 9300);
        }

        /// <summary>
        /// The defaults replace "~" with "~", leaving the request unchanged.
        /// </summary>
        static string Process(string from = "~", string to = "~")
        {
            return new AuthorizationManager().ProcessRequest(Request.Replace(from, to));
        }

        [Fact]
        public void AuthorizationFoundIsAnsweredAndLogged()
        {
            string response = Process();

            Assert.StartsWith("ISA*", response);
            Assert.EndsWith("IEA*1*000000001~", response);
            // The response renames the X3 source to station and institution name, "9300-TEST
            // VAMC", and writes the gender out of DMG.
            Assert.Contains("NM1*X3*2*9300-TEST VAMC*****PI*842610001~", response);
            Assert.Contains("HL*3*2*22*1~NM1*IL*1*L9300*F9300****MI*000009300~DMG*D8*19500102~HL*4*3*EV*0~", response);
            // HCR carries A1 and station, patient IEN and authorization IEN joined by "-".
            Assert.Contains("HCR*A1*9300-P9300-A9300~", response);
            // The remark comes back in MSG, and SE counts 18 segments against the request's 14.
            Assert.Contains("DTP*AAH*RD8*20261201-20261231~MSG*R9300~SE*18*0001~", response);
            // The response log row for this patient's request records the authorization SID "9300"
            // that was found.
            Assert.Equal("9300", AATCommonTests.Sql(@"SELECT FeeAuthorizationSIDs FROM app.ResponseLog r JOIN app.RequestLog q USING (RequestId)
                WHERE q.PatientSID = 9300 ORDER BY ResponseId DESC LIMIT 1"));
        }

        /// <summary>
        /// Each case replaces one piece of the valid request and expects the given AAA reject code;
        /// for example the provider qualifier XX becoming 24 gives 51, the SSN 000009399 gives 64,
        /// the name SMITH gives 65, and receiver 842610009 gives 79.
        /// </summary>
        [Theory]
        [InlineData("XX*9300000001", "24*9300000009", "NM1*1P*2*CLINIC*****24*9300000009~AAA*N**51*C~")]
        [InlineData("MI*000009300", "MI*000009399", "AAA*N**64*C~")]
        [InlineData("IL*1*L9300", "IL*1*SMITH", "AAA*N**65*C~")]
        [InlineData("PI*842610001~HL", "PI*842610009~HL", "HL*1**20*1~AAA*N**79*C~")]
        [InlineData("BHT*0007*13", "BHT*0007*01", "HL*1**20*1~AAA*N**42*C~SE*5*0001~")]
        [InlineData("~SE*14", "~HL*5*4*SS*0~UM*SC*I*1~SE*14", "AAA*N**AA*C~")]
        [InlineData("~SE*14", "~HI*ABK:R69*XYZ:R50~SE*14", "AAA*N**AF*C~")]
        [InlineData("~SE*14", "~NM1*CA*9*AMBULANCE CO~SE*14", "AAA*N**AA*C~")]
        public void RequestErrorIsAnsweredWithItsAAA(string from, string to, string expected)
        {
            string response = Process(from, to);

            Assert.Contains(expected, response);
            // A rejected request never carries an HCR.
            Assert.DoesNotContain("HCR*", response);
        }

        [Fact]
        public void NoAuthorizationInTheDatesGivesAAAndTheResponseLogId()
        {
            // January 2025 lies outside the December 2026 authorization, so nothing is found.
            string response = Process("20261201-20261231", "20250101-20250131");

            object responseId = AATCommonTests.Sql("SELECT max(ResponseId) FROM app.ResponseLog");
            // The REF NT value must equal the newest ResponseId in the log, read after the
            // response is built.
            Assert.Contains("AAA*N**AA*C~UM*HS*I*1~REF*NT*" + responseId + "~SE*", response);
        }

        [Fact]
        public void ServiceLoopIsAnsweredWithItsReferences()
        {
            // With no authorization found, the service loop's UM and both REF segments come back
            // unchanged.
            string response = new AuthorizationManager().ProcessRequest(Request.Replace("20261201-20261231", "20250101-20250131")
                .Replace("~SE*14", "~HL*5*4*SS*0~UM*HS*I*1~REF*BB*AUTH1~REF*NT*ADM1~SE*14"));

            Assert.Contains("~HL*5*4*SS*0~UM*HS*I*1~REF*BB*AUTH1~REF*NT*ADM1~SE*", response);
        }

        [Fact]
        public void EachTransactionSetNumbersItsLoopsFromOne()
        {
            // Copies the ST to SE block, renames its control number to 0002 and inserts it before
            // a GE that now counts 2 sets.
            string transactionSet = Request.Substring(Request.IndexOf("ST*"), Request.IndexOf("GE*") - Request.IndexOf("ST*"));
            string response = new AuthorizationManager().ProcessRequest(Request.Replace("GE*1*1~", transactionSet.Replace("*0001", "*0002") + "GE*2*1~"));

            // Only the response from the second set onward is searched, so its HL numbering must
            // start again at 1.
            Assert.Contains("~BHT*0007*11*REF123*20261210*1200*18~HL*1**20*1~", response.Substring(response.IndexOf("ST*278*0002")));
        }

        [Fact]
        public void EachPatientEventIsAnsweredForItsOwnDates()
        {
            // Event 4 is marked as having a child and a second event, 5, asks for January 2025; SE
            // becomes 18 to match.
            string response = new AuthorizationManager().ProcessRequest(Request.Replace("HL*4*3*EV*0~", "HL*4*3*EV*1~").Replace("SE*14*0001~",
                "HL*5*3*EV*0~TRN*1*222099*9012345678~UM*HS*I*1~DTP*AAH*RD8*20250101-20250131~SE*18*0001~"));

            Assert.Contains("HL*4*3*EV*1~TRN*1*111099*9012345678~UM*HS*I*1~HCR*A1*9300-P9300-A9300~", response);
            // The second event finds no authorization in its own dates and gets AAA AA, while the
            // first still gets its HCR.
            Assert.Contains("HL*5*3*EV*0~TRN*1*222099*9012345678~AAA*N**AA*C~", response);
        }

        [Fact]
        public void DatabaseOutOfReachGivesTheErrorResponse()
        {
            // Port 1 is given so the connection fails; the reply still closes with SE, GE and IEA,
            // SE keeping the request's 14.
            Settings.DBConnectionString = "Server=localhost;Port=1;Database=aat;User Id=aat;Password=aat";

            Assert.EndsWith("HL*1**20*1~AAA*N**42*C~SE*14*0001~GE*1*1~IEA*1*000000001~", Process());
        }

        [Fact]
        public void FY15RequestIsQueued()
        {
            // IsFY15 is static and shared with every other test, so finally restores it even when
            // an assertion fails.
            Settings.IsFY15 = true;
            try
            {
                string response = Process("UM*HS*I*1", "UM*HS*I*86");

                Assert.Contains("HL*1**20*1~AAA*N**QueueError*C~NM1*X3*2*VA FEE PROGRAM", response);
                // The queued request is found by its station, 9300, taking the newest RequestId.
                Assert.Equal(4, AATCommonTests.Sql("SELECT QueueId FROM app.ARPSQueue WHERE StationId = 9300 ORDER BY RequestId DESC LIMIT 1"));
            }
            finally
            {
                Settings.IsFY15 = false;
            }
        }

        [Fact]
        public void ParsedRequestGivesPatientVendorAndDates()
        {
            // Substring(12) drops the twelve characters in front of "ISA".
            MessageBase messageBase = new MessageBaseManager().ParseSegments(Request.Substring(12));
            string lastName = null, firstName = null, ssn = null, vendorTin = null, vendorName = null;
            DateTime? dateOfBirth = null, issueDate = null, fromDate = null, toDate = null;

            messageBase.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
            messageBase.GetVendorInfo(ref vendorTin, ref vendorName);
            messageBase.GetLookupDates(ref issueDate, ref fromDate, ref toDate);

            Assert.Equal(new object[] { "L9300", "F9300", "000009300", new DateTime(1950, 1, 2) }, new object[] { lastName, firstName, ssn, dateOfBirth });
            Assert.Equal(new[] { "9300000001", "CLINIC" }, new[] { vendorTin, vendorName });
            // The request has no issue date, so issueDate stays null while the DTP range gives the
            // from and to dates.
            Assert.Equal(new DateTime?[] { null, new DateTime(2026, 12, 1), new DateTime(2026, 12, 31) }, new[] { issueDate, fromDate, toDate });
            Assert.Equal(new DateTime(2026, 12, 1), Assert.Single(messageBase.PatientEventDetails).FromDate);
        }
    }
}
