/*
 * Wraps a raw segment in an N2 object without splitting or validating it; the whole segment text
 * is kept in Segment.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class N2Manager
    {
        public static N2 Parse(string segment, ref List<AAA> requestValidation)
        {
            N2 n2 = new N2();

            n2.Segment = segment;
            return n2;
        }
    }
}
