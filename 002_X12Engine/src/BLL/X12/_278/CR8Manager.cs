/*
 * Wraps a raw segment in a CR8 object without splitting or validating it; the whole segment text
 * is kept in Segment.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class CR8Manager
    {
        public static CR8 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR8 cr8 = new CR8();

            cr8.Segment = segment;
            return cr8;
        }
    }
}
