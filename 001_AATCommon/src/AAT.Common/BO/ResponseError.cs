/*
 * Data holder for an error code recorded against a response, with its date.
 */
using System;

namespace AAT.Common.BO
{
    class ResponseError
    {
        public int ResponseErrorID { get; set; }
        public int? ResponseID { get; set; }
        public DateTime ErrorDate { get; set; }
        public string ErrorCode { get; set; }
    }
}
