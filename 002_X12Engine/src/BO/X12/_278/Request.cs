/*
 * Plain data holder for a received message: its text, receive time, patient and fee vendor
 * identifiers, keyed by RequestId.
 */
using System;

namespace X12Engine.BO.X12._278
{
    public class Request
    {
        public int RequestId { get; set; }
        public DateTime RequestReceived { get; set; }
        public string MessageText { get; set; }
        public int PatientSID { get; set; }
        public string FeeVendorIDNumber { get; set; }
    }
}
