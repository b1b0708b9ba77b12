/*
 * Tests for the X12 278 parsers: segment strings go through the manager classes, and ToString is
 * expected to write each one back with a "~" terminator. Entity segments are chained through one
 * object, and envelope parsers share one MessageBase passed by ref. Invalid codes are expected to
 * add AAA entries, and AAA output is expected right after the TRN segment.
 */
using System.Collections.Generic;
using X12Engine.BLL.X12._278;
using X12Engine.BLL.X12._278.XParse;
using X12Engine.BO.X12._278;
using Xunit;

namespace X12Engine.Tests
{
    public class SegmentTests
    {
        [Fact]
        public void EntityLoopIsWrittenBackUnchanged()
        {
            string[] segments =
            {
                "NM1*IL*1*DOE*JOHN*Q**JR*MI*123456789",
                "N3*100 MAIN ST*APT 2",
                "N4*FAIRFAX*VA*22030",
                "PER*IC*JANE*TE*7035551212*EM*JANE@EXAMPLE.COM",
                "DMG*D8*19500101*M"
            };
            EntityBase entity = null;
            // Null starts the loop, and each call receives the entity returned by the call before
            // it, so all five segments end up in one object.
            foreach (string segment in segments)
                entity = EntityBaseManager.Parse(segment, entity);

            Assert.Empty(entity.RequestValidation);
            // Each segment writes its own "~", so the expected text is the joined segments plus
            // one final terminator.
            Assert.Equal(string.Join("~", segments) + "~", entity.ToString());
        }

        [Fact]
        public void EnvelopeSegmentsAreWrittenBackUnchanged()
        {
            string isa = "ISA*00*          *00*          *ZZ*SUBMITTER      *ZZ*842610001      *261210*1200*^*00501*000000007*0*T*:";
            string gs = "GS*HI*SUBMITTER*842610001*20261210*1200*7*X*005010X217";
            // This instance is shared across all four parse calls; afterwards it should hold GS's
            // control number "7" and have no error flag set.
            MessageBase messageBase = new MessageBase();

            Assert.Equal(isa + "~", ISAManager.Parse(isa, ref messageBase).ToString());
            Assert.Equal(gs + "~", GSManager.Parse(gs, ref messageBase).ToString());
            Assert.Equal("GE*1*7~", GEManager.Parse("GE*1*7", ref messageBase).ToString());
            Assert.Equal("IEA*1*000000007~", IEAManager.Parse("IEA*1*000000007", ref messageBase).ToString());
            Assert.Equal("7", messageBase.GroupControlNumber);
            Assert.False(messageBase.ErrorFound);
        }

        [Fact]
        public void InvalidCodeGivesItsAAA()
        {
            List<AAA> requestValidation = new List<AAA>();
            // "QQ" is still stored as the code, and exactly one AAA entry is expected to be added
            // to the list.
            NM1 nm1 = NM1Manager.Parse("NM1*QQ*1*DOE", ref requestValidation);

            Assert.Equal("QQ", nm1.EntityIdentifierCode.Code);
            AAA aaa = Assert.Single(requestValidation);
            Assert.Equal("AAA*N**15*C~", aaa.ToString());
        }

        [Fact]
        public void LoopParsersSkipASegmentWithoutElements()
        {
            // After the last "~" only "\r\n" remains, a piece with no elements that the parser
            // must skip while still reading the HL id.
            Assert.Equal("4", PatientEventDetailManager.Parse("HL*4*3*EV*0~TRN*1*111099*9012345678~\r\n").PatientEventLevel.HierarchicalIdNumber);
            Assert.Equal("5", ServiceDetailManager.Parse("HL*5*4*SS*0~UM*HS*I*1~\r\n").ServiceLevel.HierarchicalIdNumber);
        }

        [Fact]
        public void RejectionsFollowTheTraceNumber()
        {
            List<AAA> requestValidation = new List<AAA>();
            BO.X12._278._005010X217.PatientEventDetail patientEvent = new BO.X12._278._005010X217.PatientEventDetail();
            patientEvent.PatientEventTraceNumber = new List<TRN> { TRNManager.Parse("TRN*1*111099*9012345678", ref requestValidation) };
            patientEvent.RequestValidation = new List<AAA> { AAAManager.GetAAA("N", "AA", "C", "") };
            patientEvent.PatientEventProviderName = new List<EntityBase> { EntityBaseManager.Parse("NM1*SJ*1*SMITH", null) };
            DetailBase other = DetailBaseManager.Parse("MSG*TEXT", DetailBaseManager.Parse("TRN*1*111099*9012345678", null));
            other.RequestValidation.Add(AAAManager.GetAAA("N", "AA", "C", ""));

            // The AAA set after construction is expected between TRN and NM1, and the one added
            // later between TRN and MSG.
            Assert.StartsWith("TRN*1*111099*9012345678~AAA*N**AA*C~NM1*SJ", patientEvent.ToString());
            Assert.Equal("TRN*1*111099*9012345678~AAA*N**AA*C~MSG*TEXT~", other.ToString());
        }
    }
}
