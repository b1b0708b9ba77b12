/*
 * Plain data holder for a fee program's SID, Sta3n and name.
 */
namespace AAT.Common.BO
{
    class FeeProgram
    {
        public int FeeProgramSID { get; set; }
        public int? Sta3n { get; set; }
        public string FeeProgramName { get; set; }
    }
}
