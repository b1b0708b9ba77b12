/*
 * Parses one dependent loop of a 278 into a DependentDetail by splitting it on
 * Settings.Segment_Terminator and routing each segment by its uppercase ID. HL and TRN are parsed
 * here, entity segments accumulate into DependentName, and every other segment accumulates into
 * Other.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BLL.X12._278.XParse
{
    public static class DependentDetailManager
    {
        public static BO.X12._278.XModel.DependentDetail Parse(string loop)
        {
            BO.X12._278.XModel.DependentDetail returnData = new BO.X12._278.XModel.DependentDetail();
            List<BO.X12._278.AAA> requestValidation = new List<BO.X12._278.AAA>();
            string[] segments = loop.Split(Settings.Segment_Terminator);
            if (segments != null)
            {
                foreach (string segment in segments)
                {
                    // Skips the empty piece left by a trailing terminator and any empty segment
                    // between two terminators.
                    if (string.IsNullOrEmpty(segment))
                    {
                        continue;
                    }
                    string[] dataElements = segment.Split(Settings.Data_Element_Separator);
                    if (dataElements != null && !string.IsNullOrEmpty(dataElements[0]))
                    {
                        // IsEntitySegment is tested before the fallback, so an ID it accepts goes
                        // to the entity parser even if DetailBaseManager also handles it.
                        string key = dataElements[0].ToUpper();
                        if (key == "HL") returnData.DependentLevel = _278.HLManager.Parse(segment, ref requestValidation);
                        else if (key == "TRN")
                        {
                            if (returnData.DependentTraceNumber == null) returnData.DependentTraceNumber = new List<BO.X12._278.TRN>();
                            returnData.DependentTraceNumber.Add(_278.TRNManager.Parse(segment, ref requestValidation));
                        }
                        else if (Utils.IsEntitySegment(key)) returnData.DependentName = _278.EntityBaseManager.Parse(segment, returnData.DependentName);
                        else returnData.Other = _278.DetailBaseManager.Parse(segment, returnData.Other);
                    }
                }
                // Holds only HL and TRN errors. Entity and detail errors stay on
                // DependentName.RequestValidation and Other.RequestValidation.
                returnData.RequestValidation = requestValidation;
            }
            return returnData;
        }
    }
}
