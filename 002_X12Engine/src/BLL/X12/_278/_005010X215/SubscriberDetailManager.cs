/*
 * Turns one subscriber hierarchical loop into a SubscriberDetail. HL sets the level, each TRN is
 * appended to a list created on first use, entity segments are folded into the single
 * SubscriberName, and everything else goes into Other.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BLL.X12._278._005010X215 {
    public static class SubscriberDetailManager {
        /// <summary>
        /// Parses a loop 
        /// </summary>
        /// <param name="loop">Segment string value</param>
        public static BO.X12._278._005010X215.SubscriberDetail Parse(String loop) {            
            BO.X12._278._005010X215.SubscriberDetail value = new BO.X12._278._005010X215.SubscriberDetail();
            String[] segments = loop.Split(Settings.Segment_Terminator.ToString().ToCharArray());
            if(segments != null) {
                foreach(String segment in segments) {
                    // Skips the empty pieces that a trailing or doubled terminator leaves.
                    if(String.IsNullOrEmpty(segment))
                        continue;
                    String[] elements = segment.Split(Settings.Data_Element_Separator.ToString().ToCharArray());
                    if(elements!=null && !String.IsNullOrEmpty(elements[0])) {
                        String segmentID = elements[0].ToUpper();
                        // Ids are upper-cased first, so a lower-case "hl" or "trn" routes the same
                        // way.
                        if(segmentID == "HL")
                            value.SubscriberLevel = BLL.X12._278.HLManager.Parse(segment);
                        else if(segmentID == "TRN") {
                            if(value.SubscriberTraceNumber==null)
                                value.SubscriberTraceNumber=new List<BO.X12._278.TRN>();
                            value.SubscriberTraceNumber.Add(BLL.X12._278.TRNManager.Parse(segment)); 
                        } else if(_278.Utils.IsEntitySegment(segmentID))
                            value.SubscriberName = BLL.X12._278.EntityBaseManager.Parse(segment,value.SubscriberName);
                        else
                            value.Other = BLL.X12._278.DetailBaseManager.Parse(segment,value.Other);
                    }
                }
            }
            // Fields with no matching segment stay null.
            return value;
        }

    }
}
