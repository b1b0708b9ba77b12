/*
 * Turns one requester hierarchical loop into a RequesterDetail. HL sets the level, entity segments
 * are grouped into a list of entities that each start at an NM1, and all other segments are folded
 * into Other.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BLL.X12._278._005010X215 {
    public static class RequesterDetailManager {
        /// <summary>
        /// Parses a loop 
        /// </summary>
        /// <param name="loop">Segment string value</param>
        public static BO.X12._278._005010X215.RequesterDetail Parse(String loop) {            
            BO.X12._278._005010X215.RequesterDetail value = new BO.X12._278._005010X215.RequesterDetail();
            String[] segments = loop.Split(Settings.Segment_Terminator.ToString().ToCharArray());
            if(segments != null) {
                // Pending entity for the current NM1 group; it is added to RequesterName when the
                // next NM1 arrives or after the last segment.
                BO.X12._278.EntityBase requesterName=null;
                foreach(String segment in segments) {
                    if(String.IsNullOrEmpty(segment))
                        continue;
                    String[] elements = segment.Split(Settings.Data_Element_Separator.ToString().ToCharArray());
                    if(elements!=null && !String.IsNullOrEmpty(elements[0])) {
                        String segmentID = elements[0].ToUpper();
                        if(segmentID == "HL")
                            value.RequesterLevel = BLL.X12._278.HLManager.Parse(segment);
                        else if(_278.Utils.IsEntitySegment(segmentID)) {
                            if(value.RequesterName==null)
                                value.RequesterName= new List<BO.X12._278.EntityBase>();                        
                            // Non-NM1 entity segments are folded into the pending entity; before
                            // any NM1, that pending value is null.
                            if(segmentID=="NM1") {
                                if(requesterName!=null) value.RequesterName.Add(requesterName);
                                requesterName = new BO.X12._278.EntityBase();
                            }
                            requesterName=BLL.X12._278.EntityBaseManager.Parse(segment,requesterName);
                        } else
                            value.Other = BLL.X12._278.DetailBaseManager.Parse(segment,value.Other);
                    }
                }
                // RequesterName is non-null here whenever requesterName is, since both are only
                // set in the entity branch.
                if(requesterName!=null) value.RequesterName.Add(requesterName);
            }
            return value;
        }

    }
}
