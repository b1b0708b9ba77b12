/*
 * Wraps a raw segment in a CR7 object without splitting or validating it; the whole segment text
 * is kept in Segment.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class CR7Manager
    {
        public static CR7 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR7 cr7 = new CR7();

            cr7.Segment = segment;
            return cr7;
        }
    }
}
