/*
 * Plain data holder for a sent response message, linked back to a Request through RequestId, with
 * send time, text, vendor and patient details and tracing numbers.
 */
using System;

namespace X12Engine.BO.X12._278
{
    public class Response
    {
        public int ResponseId { get; set; }
        public int RequestId { get; set; }
        public DateTime ResponseSent { get; set; }
        /// <summary>
        /// Kept as one string apart from AuthorizationCount, so nothing here keeps the two
        /// consistent.
        /// </summary>
        public string FeeAuthorizationSIDs { get; set; }
        public string MessageText { get; set; }
        public int AuthorizationCount { get; set; }
        public string LogEvent { get; set; }
        public string VendorQualifier { get; set; } //Vendor Identifier sent in the response
        public string VendorId { get; set; } //Vedor Identifier sent in the response
        public string PatientFullName { get; set; }
        public string GroupControlNumber { get; set; }
        public string EventTraceNumber { get; set; }
    }
}
