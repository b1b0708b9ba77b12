/*
 * Parses a requester loop into a RequesterDetail: HL sets the level, entity segments are grouped
 * into a list of names, and everything else is accumulated into Other.
 */
using System;
using X12Engine.BO.X12._278._005010X217;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278._005010X217
{
    public static class RequesterDetailManager
    {
        public static RequesterDetail Parse(string loop)
        {
            RequesterDetail requesterDetail = new RequesterDetail();

            string[] segments = loop.Split(Settings.Segment_Terminator);
            if (segments != null)
            {
                // Holds the entity being built; it is added to RequesterName when the next NM1
                // arrives or after the loop.
                EntityBase tmpEntity = null;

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
                            requesterDetail.RequesterLevel = HLManager.Parse(segment);

                        else if (Utils.IsEntitySegment(segmentId))
                        {
                            if (requesterDetail.RequesterName == null)
                                requesterDetail.RequesterName = new System.Collections.Generic.List<EntityBase>();

                            // Only NM1 opens a new entity, so N3 or N4 following it are merged
                            // into that same entity.
                            if (segmentId == "NM1")
                            {
                                if (tmpEntity != null)
                                    requesterDetail.RequesterName.Add(tmpEntity);

                                tmpEntity = new EntityBase();
                            }

                            tmpEntity = EntityBaseManager.Parse(segment, tmpEntity);
                        }

                        else
                            requesterDetail.Other = DetailBaseManager.Parse(segment, requesterDetail.Other);
                    }
                }

                // Flush the final entity; RequesterName exists here because tmpEntity is only set
                // after the list is created.
                if (tmpEntity != null)
                    requesterDetail.RequesterName.Add(tmpEntity);
            }

            return requesterDetail;
        }
    }
}
