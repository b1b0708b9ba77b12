/*
 * Holds one logged incoming request as plain settable properties, with no behavior of its own.
 */
using System;

namespace X12Engine.BO.X12._278
{
    public class RequestLog
    {
        public Int32 RequestId { get; set; }
        public DateTime RequestReceived { get; set; }
        public String UAK { get; set; }
        public String MessageText { get; set; }
        
        public Int32 PatientSID { get; set; }
        public String FeeVendorIDNumber { get; set; }
        
    }
}
