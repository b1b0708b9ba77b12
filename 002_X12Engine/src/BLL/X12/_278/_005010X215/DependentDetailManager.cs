/*
 * Turns one dependent hierarchical loop of a 278 message into a DependentDetail by splitting it
 * into segments and routing each by its upper-cased segment id. HL sets the level, every TRN is
 * appended to a trace-number list, entity segments are folded into one name object, and anything
 * else is folded into Other.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BLL.X12._278._005010X215 {
    public static class DependentDetailManager {
        /// <summary>
        /// Parses a loop 
        /// </summary>
        /// <param name="loop">Segment string value</param>
        public static BO.X12._278._005010X215.DependentDetail Parse(String loop) {            
            BO.X12._278._005010X215.DependentDetail value = new BO.X12._278._005010X215.DependentDetail();
            // Splits on each character of the terminator's string form. Empty pieces, such as the
            // one after a trailing terminator, are skipped below.
            String[] segments = loop.Split(Settings.Segment_Terminator.ToString().ToCharArray());
            if(segments != null) {
                foreach(String segment in segments) {
                    if(String.IsNullOrEmpty(segment))
                        continue;
                    String[] elements = segment.Split(Settings.Data_Element_Separator.ToString().ToCharArray());
                    if(elements!=null && !String.IsNullOrEmpty(elements[0])) {
                        String segmentID = elements[0].ToUpper();
                        if(segmentID == "HL")
                            value.DependentLevel = BLL.X12._278.HLManager.Parse(segment);
                        else if(segmentID == "TRN") {
                            // The list is created on the first TRN only, so it stays null when the
                            // loop has none.
                            if(value.DependentTraceNumber==null)
                                value.DependentTraceNumber=new List<BO.X12._278.TRN>();
                            value.DependentTraceNumber.Add(BLL.X12._278.TRNManager.Parse(segment)); 
                        } else if(_278.Utils.IsEntitySegment(segmentID))
                            value.DependentName = BLL.X12._278.EntityBaseManager.Parse(segment,value.DependentName);
                        else
                            value.Other = BLL.X12._278.DetailBaseManager.Parse(segment,value.Other);
                    }
                }
            }
            return value;
        }

    }
}
