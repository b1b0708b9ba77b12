/*
 * Parses a subscriber loop into a SubscriberDetail. HL sets the level, every entity segment is
 * merged into the one SubscriberName, and all other segments are accumulated into Other.
 */
using System;
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278._005010X217;

namespace X12Engine.BLL.X12._278._005010X217
{
    public static class SubscriberDetailManager
    {
        public static SubscriberDetail Parse(string loop)
        {
            SubscriberDetail subscriberDetail = new SubscriberDetail();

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

                        // A repeated HL overwrites the earlier one; entity segments are passed
                        // into the same SubscriberName object, so no list of names is kept.
                        if (segmentId == "HL")
                            subscriberDetail.SubscriberLevel = HLManager.Parse(segment);

                        else if (Utils.IsEntitySegment(segmentId))
                            subscriberDetail.SubscriberName = EntityBaseManager.Parse(segment, subscriberDetail.SubscriberName);

                        else
                            subscriberDetail.Other = DetailBaseManager.Parse(segment, subscriberDetail.Other);
                    }
                }
            }

            return subscriberDetail;
        }
    }
}
