/*
 * Data holder for one institution row, filled by InstitutionDb.ParseInstitution, which maps each
 * property from the column of the same name.
 */
namespace AAT.Common.BO
{
    class Institution
    {
        public int? InstitutionSID { get; set; }
        public string InstitutionIEN { get; set; }
        public int? Sta3n { get; set; }
        public string InstitutionName { get; set; }
        public string StreetAddress1 { get; set; }
        public string StreetAddress2 { get; set; }
        public string City { get; set; }
        public string StateAbbrev { get; set; }
        public string Zip { get; set; }
    }
}
