/*
 * Stores the raw CR4 segment string unchanged on a new CR4, without splitting, validating or
 * touching requestValidation.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.10 End CR2 - Lateral X-ray of Spine
    public static class CR4Manager
    {
        public static CR4 Parse(string segment, ref List<AAA> requestValidation)
        {
            CR4 cr4 = new CR4() { Segment = segment };
            return cr4;
        }
    }
}
