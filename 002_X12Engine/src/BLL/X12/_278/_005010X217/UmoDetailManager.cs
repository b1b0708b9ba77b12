/*
 * Parses a UMO loop into a UmoDetail. HL sets the level, every entity segment is merged into one
 * UMOName, and any other non-empty segment is accumulated into Other.
 */
using System;
using X12Engine.BO.X12._278._005010X217;

namespace X12Engine.BLL.X12._278._005010X217
{
    public static class UmoDetailManager
    {
        public static UmoDetail Parse(string loop)
        {
            UmoDetail umoDetail = new UmoDetail();

            string[] segments = loop.Split(Settings.Segment_Terminator);
            if (segments != null)
            {
                foreach (string segment in segments)
                {
                    if (string.IsNullOrEmpty(segment))
                    {
                        continue;
                    }

                    string[] fields = segment.Split(Settings.Data_Element_Separator);
                    if (fields != null && !string.IsNullOrEmpty(fields[0]))
                    {
                        string segmentId = fields[0].ToUpper();

                        if (segmentId == "HL")
                            umoDetail.UMOLevel = HLManager.Parse(segment);

                        else if (Utils.IsEntitySegment(segmentId))
                        {
                            // Each call receives the current UMOName and its result replaces it,
                            // so NM1 and following entity segments build up one entity.
                            umoDetail.UMOName = EntityBaseManager.Parse(segment, umoDetail.UMOName);
                        }

                        else
                            umoDetail.Other = DetailBaseManager.Parse(segment, umoDetail.Other);
                    }
                }
            }

            return umoDetail;
        }
    }
}
