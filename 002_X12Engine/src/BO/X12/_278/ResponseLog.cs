/*
 * Holds one logged outgoing response as plain settable properties, with no behavior of its own.
 * These include a request id, the send time, status, reference and control numbers, and the
 * message text.
 */
using System;

namespace X12Engine.BO.X12._278
{
    public class ResponseLog
    {
        public Int32 ResponseId { get; set; }
        public Int32 RequestId { get; set; }
        public DateTime ResponseSent { get; set; }
        public Int32 Sta3n { get; set; }
        /// <summary>
        /// FeeAuthorizationSIDs is a single string and AuthorizationCount a separate number;
        /// nothing here keeps the two in step.
        /// </summary>
        public String FeeAuthorizationSIDs { get; set; }
        public String RequestStatus { get; set; }
        public String AdminReferenceNumber { get; set; }
        public String VendorQualifier { get; set; }
        public String FeeVendorID { get; set; }
        public String PatientFullName { get; set; }
        public String EventTraceNumber { get; set; }
        public String GroupControlNumber { get; set; }
        public String LogEvent { get; set; }
        public String MessageText { get; set; }

        public Int32 AuthorizationCount { get; set; }
        
    }
}
