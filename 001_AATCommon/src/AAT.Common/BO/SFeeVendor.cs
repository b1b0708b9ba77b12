/*
 * Data holder for one fee vendor row, filled by SFeeVendorDb.ParseSFeeVendor from columns of the
 * same names. FeeVendorSID is its only non-nullable integer, while Sta3n and StateSID may be null.
 */
namespace AAT.Common.BO
{
    class SFeeVendor
    {
        public int FeeVendorSID { get; set; }
        public string FeeVendorIEN { get; set; }
        public int? Sta3n { get; set; }
        public string FeeVendor { get; set; }
        public string StreetAddress { get; set; }
        public string StreetAddress2 { get; set; }
        public string City { get; set; }
        public int? StateSID { get; set; }
        public string StateAbbrev { get; set; }
        public string ZipCode { get; set; }
        public string NPI { get; set; }
        public string IDNumber { get; set; }
        public string TaxIDSSNIndicator { get; set; }
        public string TaxonomyCode { get; set; }
    }
}
