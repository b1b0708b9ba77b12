/*
 * Builds a SubscriberDetail from one 278 loop. Each segment is split into elements and routed by
 * its upper-cased ID: HL to SubscriberLevel, each TRN into a list, entity segments into one
 * SubscriberName, and the rest into Other.
 */
using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278.Common;
using X12Engine.BO.X12._278.XModel;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278.XParse
{
    public static class SubscriberDetailManager
    {
        /// <summary>
        /// Takes a 278 request and parses into a subscriber detail business object
        /// </summary>
        /// <param name="loop">the entire 278 request as string</param>
        /// <returns>a subscriber detail business object</returns>
        public static X12Engine.BO.X12._278.XModel.SubscriberDetail Parse(string loop)
        {
            SubscriberDetail detail = new SubscriberDetail();
            List<AAA> validations = new List<AAA>();
            // A null loop throws on Split. The empty piece left by a trailing terminator is
            // skipped below.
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
                    // A segment with an empty ID is skipped without any validation entry.
                    if (elements != null && !string.IsNullOrEmpty( elements[0]))
                    {
                        string segmentIdentifier = elements[0].ToUpper();

                        switch (segmentIdentifier)
                        {
                            // A repeated HL replaces the earlier subscriber level.
                            case SegmentType._HL: detail.SubscriberLevel = HLManager.Parse(s, ref validations); break;
                            case SegmentType._TRN:
                                // The trace list is created on the first TRN and keeps every TRN
                                // in the order it was read.
                                if (detail.SubscriberTraceNumber == null) detail.SubscriberTraceNumber = new List<BO.X12._278.TRN>();
                                detail.SubscriberTraceNumber.Add(TRNManager.Parse(s, ref validations));
                             break;
                            default:
                                if (Utils.IsEntitySegment(segmentIdentifier))
                                {
                                    // All entity segments merge into one SubscriberName whatever
                                    // their qualifier; there is no NM1 grouping.
                                    detail.SubscriberName = EntityBaseManager.Parse(s, detail.SubscriberName);
                                }
                                else
                                {
                                    detail.Other = DetailBaseManager.Parse(s, detail.Other);
                                }
                                break;
                        }
                    }
                }
                // Only the HL and TRN parsers report into validations, which is attached once all
                // segments are read.
                detail.RequestValidation = validations;
            }

            return detail;
        }
    }
}
