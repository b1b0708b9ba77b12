/*
 * Data holder for one patient row, filled column by column in SPatientDb.ParseSPatient.
 * FeeAuthorization keeps one as its SPatient and takes the last part of its UAK key from this
 * object's PatientIEN.
 */
using System;

namespace AAT.Common.BO
{
    class SPatient
    {
        public int? PatientSID { get; set; }
        public string PatientIEN { get; set; }
        public int? Sta3n { get; set; }
        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        public string PatientSSN { get; set; }
        public string StreetAddress1 { get; set; }
        public string StreetAddress2 { get; set; }
        public string StreetAddress3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Gender { get; set; }
        public DateTime? EnteredIntoFileDate { get; set; }
        public DateTime? LastUpdated { get; set; }
        public string VistaName { get; set; }
        public string POWFlag { get; set; }
    }
}
