/*
 * Data holder for an incoming request; RequestDb.Save sends every property to a stored procedure.
 * It is the only type here declared public; the rest default to internal.
 */
using System;

namespace AAT.Common.BO
{
    public class Request
    {
        public int RequestID { get; set; }
        public DateTime RequestReceived { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? HCCHRequestID { get; set; }
        public string UAK { get; set; }
        public string MessageText { get; set; }
        public Nullable<int> PatientSID { get; set; }
        public Nullable<int> FeeVendorSID { get; set; }
        public string ServiceTypeCode { get; set; }
    }
}
