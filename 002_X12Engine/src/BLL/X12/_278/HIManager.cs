/*
 * Parses an HI segment into an HI object holding up to twelve health-care code composites and
 * appends an AAA entry with reason AF for each diagnosis-code problem. The first composite is
 * split on Settings.Component_Element_Separator and checked step by step, with a different message
 * for each missing or bad part. Elements 2 to 12 are each passed whole to the
 * HEALTH_CARE_CODE_INFORMATION constructor and then checked together by one loop, which adds a
 * single generic entry for each composite that fails. Parsing does not stop at the first error,
 * and the object is returned with whatever fields were filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class HIManager
    {
        /// <summary>
        /// Parse HI Segment
        /// </summary>
        public static HI Parse(string segment, ref List<AAA> requestValidation)
        {
            HI hi = new HI();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                if (data.Length > 1)
                {
                    // Split always returns at least one item, so data2[0] below is safe even when
                    // element 1 contains no component separator; an empty element 1 gives one
                    // empty item.
                    string[] data2 = data[1].Split(Settings.Component_Element_Separator);

                    // Only the first component goes to the constructor here, whereas elements 2 to
                    // 12 are passed whole. The remaining components of element 1 are assigned one
                    // by one below.
                    hi.HealthCareCodeInformation1 = new HEALTH_CARE_CODE_INFORMATION(data2[0]);

                    // If the qualifier fails, the rest of the first composite is neither read nor
                    // checked, so this branch adds at most one entry.
                    if (!IdentifierCodes.Code.Validate("HealthCareCodeInformation", hi.HealthCareCodeInformation1.CodeListQualifierCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "AF",
                                "C",
                                "CommonManager.HIManager - Invalid/Missing Diagnosis Code(s)" +  "\r\nSegment=" + segment
                                )
                            );
                    }
                    else
                    {
                        // Example: an element 1 with no component separator gives data2.Length 1.
                        // The industry code is reported missing, and the date checks are skipped
                        // too because they need a length above 2.
                        if (data2.Length > 1)
                        {
                            hi.HealthCareCodeInformation1.IndustryCode1 = data2[1];
                        }
                        else
                        {
                            requestValidation.Add(
                                AAAManager.GetAAA(
                                    "N",
                                    "AF",
                                    "C",
                                    "CommonManager.HIManager - Invalid/Missing Diagnosis Code(s) - Industry Code required." +  "\r\nSegment=" + segment
                                    )
                                );
                        }

                        // The date part is optional. A composite with only a qualifier and an
                        // industry code adds no date entry.
                        if (data2.Length > 2)
                        {
                            hi.HealthCareCodeInformation1.DateTimePeriodFormatQualifier = new IDENTIFIER(data2[2]);

                            // Any format qualifier whose Code is not D8 is rejected, and the
                            // fourth component is then not read.
                            if (hi.HealthCareCodeInformation1.DateTimePeriodFormatQualifier.Code != "D8")
                            {
                                requestValidation.Add(
                                    AAAManager.GetAAA(
                                        "N",
                                        "AF",
                                        "C",
                                        "CommonManager.HIManager - Invalid/Missing Diagnosis Code(s) - DateTimePeriodFormatQualifier should be D8" + "\r\nSegment=" + segment
                                        )
                                    );
                            }
                            else
                            {
                                if (data2.Length > 3)
                                {
                                    hi.HealthCareCodeInformation1.DateTimePeriod = data2[3];

                                    // The exact parse uses a fixed en-US culture. Only an
                                    // eight-digit year, month, day value that forms a real
                                    // calendar date passes, so a month of 13, or a value written
                                    // with dashes, fails.
                                    string[] formats = new[] { "yyyyMMdd" };
                                    DateTime dt;

                                    // The parsed dt is only a pass/fail test; DateTimePeriod keeps
                                    // the raw string.
                                    if (!DateTime.TryParseExact(hi.HealthCareCodeInformation1.DateTimePeriod, formats, new CultureInfo("en-US"), DateTimeStyles.None, out dt))
                                    {
                                        requestValidation.Add(
                                            AAAManager.GetAAA(
                                                "N",
                                                "AF",
                                                "C",
                                                "CommonManager.HIManager - Invalid/Missing Diagnosis Code(s) - Invalid date format yyyymmdd" + "\r\nSegment=" + segment
                                                )
                                            );
                                    }
                                }
                                else
                                {
                                    // A D8 qualifier with no fourth component is reported
                                    // separately from a malformed date.
                                    requestValidation.Add(
                                        AAAManager.GetAAA(
                                            "N",
                                            "AF",
                                            "C",
                                            "CommonManager.HIManager - Invalid/Missing Diagnosis Code(s) - DateTimePeriod is missing" + "\r\nSegment=" + segment
                                            )
                                        );
                                }
                            }
                        }
                    }
                }

                // Elements 2 to 12 are stored with no inline check; the loop below validates them.
                // Elements after 12 are ignored.
                if (data.Length > 2)
                    hi.HealthCareCodeInformation2 = new HEALTH_CARE_CODE_INFORMATION(data[2]);

                if (data.Length > 3)
                    hi.HealthCareCodeInformation3 = new HEALTH_CARE_CODE_INFORMATION(data[3]);

                if (data.Length > 4)
                    hi.HealthCareCodeInformation4 = new HEALTH_CARE_CODE_INFORMATION(data[4]);

                if (data.Length > 5)
                    hi.HealthCareCodeInformation5 = new HEALTH_CARE_CODE_INFORMATION(data[5]);

                if (data.Length > 6)
                    hi.HealthCareCodeInformation6 = new HEALTH_CARE_CODE_INFORMATION(data[6]);

                if (data.Length > 7)
                    hi.HealthCareCodeInformation7 = new HEALTH_CARE_CODE_INFORMATION(data[7]);

                if (data.Length > 8)
                    hi.HealthCareCodeInformation8 = new HEALTH_CARE_CODE_INFORMATION(data[8]);

                if (data.Length > 9)
                    hi.HealthCareCodeInformation9 = new HEALTH_CARE_CODE_INFORMATION(data[9]);

                if (data.Length > 10)
                    hi.HealthCareCodeInformation10 = new HEALTH_CARE_CODE_INFORMATION(data[10]);

                if (data.Length > 11)
                    hi.HealthCareCodeInformation11 = new HEALTH_CARE_CODE_INFORMATION(data[11]);

                if (data.Length > 12)
                    hi.HealthCareCodeInformation12 = new HEALTH_CARE_CODE_INFORMATION(data[12]);

                // Unset fields stay null and are skipped by the null test. The array has eleven
                // slots, so one segment can add up to eleven entries here, on top of the entries
                // for element 1.
                foreach (HEALTH_CARE_CODE_INFORMATION code in new[] { hi.HealthCareCodeInformation2, hi.HealthCareCodeInformation3, hi.HealthCareCodeInformation4,
                    hi.HealthCareCodeInformation5, hi.HealthCareCodeInformation6, hi.HealthCareCodeInformation7, hi.HealthCareCodeInformation8,
                    hi.HealthCareCodeInformation9, hi.HealthCareCodeInformation10, hi.HealthCareCodeInformation11, hi.HealthCareCodeInformation12 })
                {
                    DateTime dt;
                    // A composite fails if its qualifier is invalid, if its industry code is
                    // empty, or if it has a format qualifier that is not D8 or whose period does
                    // not parse as yyyyMMdd. Short-circuit order means the date is parsed only
                    // when a format qualifier is present, so a composite with no format qualifier
                    // is never date-checked.
                    if (code != null && (!IdentifierCodes.Code.Validate("HealthCareCodeInformation", code.CodeListQualifierCode) || string.IsNullOrEmpty(code.IndustryCode1) ||
                        (code.DateTimePeriodFormatQualifier != null && (code.DateTimePeriodFormatQualifier.Code != "D8" ||
                        !DateTime.TryParseExact(code.DateTimePeriod, "yyyyMMdd", new CultureInfo("en-US"), DateTimeStyles.None, out dt)))))
                    {
                        // Every failing composite gets the same message, so the entry does not say
                        // which element or which condition failed.
                        requestValidation.Add(AAAManager.GetAAA("N", "AF", "C", "CommonManager.HIManager - Invalid/Missing Diagnosis Code(s)" + "\r\nSegment=" + segment));
                    }
                }
            }

            return hi;
        }
    }
}
