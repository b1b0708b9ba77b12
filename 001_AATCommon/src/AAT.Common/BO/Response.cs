/*
 * Data holder for a sent response. ResponseDb.Save passes RequestID, Sta3n, FeeAuthorizationSID
 * and MessageText, but not ResponseID or ResponseSent.
 */
using System;

namespace AAT.Common.BO
{
    class Response
    {
        public int ResponseID { get; set; }
        public int? RequestID { get; set; }
        public int? Sta3n { get; set; }
        public int? FeeAuthorizationSID { get; set; }
        public DateTime ResponseSent { get; set; }
        public string MessageText { get; set; }
    }
}
