/*
 * Turns one DTP segment string into a DTP object and appends an AAA entry, built by
 * AAAManager.GetAAA, to the caller's list for each problem it finds. Parse splits the segment on
 * Settings.Data_Element_Separator, so index 0 holds the segment tag and element n of the segment
 * is data[n]. The date-time qualifier is read first, because when the period or the format
 * qualifier is absent Parse calls AddDTPValidation, which picks the reason code from that
 * qualifier. The object is returned whether or not entries were added, so callers must read the
 * list to learn if the segment passed.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class DTPManager
    {
        /// <summary>
        /// Parse DTP Segment
        /// </summary>
        public static DTP Parse(string segment, ref List<AAA> requestValidation)
        {
            DTP dtp = new DTP();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                // When the segment has nothing after the tag, DateTimeQualifier stays unset, is
                // still passed to Validate below, and later reaches AddDTPValidation as null.
                if (data.Length > 1)
                    dtp.DateTimeQualifier = new IDENTIFIER(data[1]);

                // An invalid qualifier adds its own entry but parsing continues, so the same
                // segment can add a second entry further down.
                if (!IdentifierCodes.Code.Validate("DateTimeQualifier", dtp.DateTimeQualifier))
                {
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "15",
                            "C",
                            "CommonManager.DTPManager - Invalid DateTimeQualifier=" + dtp.DateTimeQualifier + "\r\nSegment=" + segment
                            )
                        );
                }

                if (data.Length > 2)
                {
                    dtp.DateTimePeriodFormatQualifier = new IDENTIFIER(data[2]);

                    // An invalid format qualifier ends the checks for this segment: element 3 is
                    // not read even if present, and AddDTPValidation is not called.
                    if (!IdentifierCodes.Code.Validate("DateTimePeriodFormatQualifier", dtp.DateTimePeriodFormatQualifier))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.DTPManager - Invalid DateTimePeriodFormatQualifier=" + dtp.DateTimePeriodFormatQualifier + "\r\nSegment=" + segment
                                )
                            );
                    }
                    else
                    {
                        if (data.Length > 3)
                        {
                            // The period is kept as raw text; this method does not check it
                            // against the format qualifier.
                            dtp.DateTimePeriod = data[3];
                        }
                        else
                        {
                            // Example: if the separator is '*', "DTP*AAH*D8" splits into three
                            // parts, so element 3 is absent and the AAH case reports reason 57.
                            AddDTPValidation(dtp.DateTimeQualifier, segment, ref requestValidation);
                        }
                    }
                }
                else
                {
                    // Reached when the segment ends after the qualifier. The missing format
                    // qualifier is reported under the date-time qualifier's case, not as a
                    // format-qualifier error.
                    AddDTPValidation(dtp.DateTimeQualifier, segment, ref requestValidation);
                }
            }

            return dtp;
        }


        /// <summary>
        /// Adds exactly one entry per call and chooses the reason code from the qualifier's Code.
        /// The four listed codes each get their own reason and message, and any other value,
        /// including a null qualifier, falls to the default case.
        /// </summary>
        static void AddDTPValidation(IDENTIFIER dateTimeQualifier, string segment, ref List<AAA> requestValidation)
        {
            // A null qualifier is mapped to the empty string, so the switch reaches default
            // instead of dereferencing null.
            switch (dateTimeQualifier != null ? dateTimeQualifier.Code : "")
            {
                case "439":
                    requestValidation.Add(
                        AAAManager.GetAAA(
                            "N",
                            "AI",
                            "C",
                            "CommonManager.DTPManager - Invalid/Missing Accident Date" + "\r\nSegment=" + segment
                            )
                        );
                    break;
                case "435":
                    requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "AM",
                                "C",
                                "CommonManager.DTPManager - Invalid/Missing Admission Date" + "\r\nSegment=" + segment
                                )
                            );
                    break;
                case "096":
                    requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "AN",
                                "C",
                            "CommonManager.DTPManager - Invalid/Missing Discharge Date" + "\r\nSegment=" + segment
                                )
                            );
                    break;
                case "AAH":
                    requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "57",
                                "C",
                            "CommonManager.DTPManager - Invalid/Missing Date(s) of Servicex" + "\r\nSegment=" + segment
                                )
                            );
                    break;
                // The default case uses reason 15, the same code Parse uses for an invalid
                // qualifier.
                default:
                    requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                            "CommonManager.DTPManager - Invalid/Missing Date(s) of DateTimePeriodFormatQualifier" + "\r\nSegment=" + segment
                                )
                            );
                    break;
            }
        }
    }
}
