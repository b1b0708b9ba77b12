/*
 * Reads one TOO segment into a TOO object. Element 1 is validated as a CodeListQualifierCode,
 * element 2 must be non-empty, and element 3 is handed to the TOOTH_SURFACE constructor. Each
 * failure appends an AAA entry to requestValidation rather than stopping the parse.
 */
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    //6.27.4 TOO - Tooth Information
    public static class TOOManager
    {
        public static TOO Parse(string segment, ref List<AAA> requestValidation)
        {
            TOO too = new TOO();
            string[] arrSegmentData = segment.Split(X12Engine.Settings.Data_Element_Separator);
            if (arrSegmentData != null)
            {
                if (arrSegmentData.Length > 1)
                    too.CodeListQualifierCode = new IDENTIFIER(arrSegmentData[1]);

                if (!IdentifierCodes.Code.Validate("CodeListQualifierCode", too.CodeListQualifierCode))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.TOOManager - Invalid CodeListQualifierCode=" + too.CodeListQualifierCode + "\r\nSegment=" + segment));

                if (arrSegmentData.Length > 2)
                    too.IndustryCode = arrSegmentData[2];

                // A segment with fewer than three parts leaves IndustryCode as constructed, so
                // this check also covers a missing element.
                if (string.IsNullOrEmpty(too.IndustryCode))
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.TOOManager - IndustryCode is reqired\r\nSegment=" + segment));

                if (arrSegmentData.Length > 3)
                    too.ToothSurface = new TOOTH_SURFACE(arrSegmentData[3]);
            }

            return too;
        }
    }
}
