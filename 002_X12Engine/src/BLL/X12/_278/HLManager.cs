/*
 * Parses one HL segment into an HL object and appends an AAA entry with reason 15 to the caller's
 * list when the level code or the child code fails IdentifierCodes validation. The two ID numbers
 * are kept as raw text with no check.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class HLManager
    {
        /// <summary>
        /// Parse HL Segment
        /// </summary>
        public static HL Parse(string segment, ref List<AAA> requestValidation)
        {
            HL hl = new HL();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                // The ID and parent ID are stored as strings; no numeric, uniqueness or
                // parent-child check happens here.
                if (data.Length > 1)
                    hl.HierarchicalIdNumber = data[1];

                if (data.Length > 2)
                    hl.HierarchicalParentIdNumber = data[2];

                if (data.Length > 3)
                    hl.HierarchicalLevelCode = new IDENTIFIER(data[3]);

                // Runs even when element 3 is absent, so whether a missing level code is reported
                // depends on how Validate treats an unset IDENTIFIER.
                if (!IdentifierCodes.Code.Validate("HierarchicalLevelCode", hl.HierarchicalLevelCode))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.HLManager - Invalid HierarchicalLevelCode=" + hl.HierarchicalLevelCode + "\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 4)
                    hl.HierarchicalChildCode = new IDENTIFIER(data[4]);

                // Also validated without a presence test, unlike the optional codes in the SV1 and
                // UM parsers, which skip the check when the element is empty.
                if (!IdentifierCodes.Code.Validate("HierarchicalChildCode", hl.HierarchicalChildCode))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.HLManager - Invalid HierarchicalChildCode=" + hl.HierarchicalChildCode + "\r\nSegment=" + segment
                            )
                        );
                }
            }

            return hl;
        }
    }
}
