/*
 * Builds a UmoDetail from one 278 loop. HL goes to UMOLevel, entity segments merge into one
 * UMOName, and all other segments merge into Other, with problems collected into
 * RequestValidation.
 */
using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278.Common;
using X12Engine.BO.X12._278.XModel;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278.XParse
{
    public static class UmoDetailManager
    {
        /// <summary>
        /// Takes the loop text and returns the filled UmoDetail; segments with an empty ID are
        /// skipped.
        /// </summary>
        public static X12Engine.BO.X12._278.XModel.UmoDetail Parse(string loop)
        {
            UmoDetail detail = new UmoDetail();
            List<AAA> validations = new List<AAA>();
            string[] segments = loop.Split(Settings.Segment_Terminator);
            if (segments != null)
            {
                foreach (string s in segments)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }

                    string[] elements = s.Split(Settings.Data_Element_Separator);
                    if (elements != null && !string.IsNullOrEmpty( elements[0]))
                    {
                        // Segment ID
                        string segmentIdentifier = elements[0].ToUpper();

                        switch (segmentIdentifier)
                        {
                            case SegmentType._HL:
                                detail.UMOLevel = HLManager.Parse(s, ref validations);
                                // At this level a filled parent ID is reported as an AAA entry,
                                // but the parsed HL is still kept as UMOLevel.
                                if (detail.UMOLevel != null && !string.IsNullOrEmpty(detail.UMOLevel.HierarchicalParentIdNumber))
                                {
                                    validations.Add(AAAManager.GetAAA("N", "42", "C", "CommonManager.HLManager - Hierarchy Parent ID is not used"));
                                }
                                break;
                            default:
                                
                                if (Utils.IsEntitySegment(segmentIdentifier))
                                {
                                    // Every entity segment, whatever its qualifier, merges into
                                    // the same UMOName.
                                    detail.UMOName = EntityBaseManager.Parse(s, detail.UMOName);
                                }
                                else
                                {
                                    // Non-entity segments other than HL accumulate into one Other
                                    // object.
                                    detail.Other = DetailBaseManager.Parse(s, detail.Other);
                                }
                                break;
                        }
                    }
                }
                // Validations, including the parent-ID entry, are attached after the loop.
                detail.RequestValidation = validations;
            }

            return detail;

        }
    }
}
