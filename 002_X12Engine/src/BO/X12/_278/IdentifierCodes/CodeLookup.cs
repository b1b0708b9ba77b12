/*
 * Loads two lookup tables from the configured SQL Server database and caches each in a static
 * field on first read, then answers code and routing checks from memory. CodeDictionary turns
 * App.DataCodeLookUp rows into concatenated loop, segment and code keys, which Validate tests
 * against. DataRoutingCode holds App.DataRoutingCode rows, and ValidateRoute filters them by loop
 * and segment and appends at most one matching rule to the caller's Settings. Neither cache is
 * reloaded, so table changes made after first access go unseen by the running process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace X12Engine.BO.X12._278.IdentifierCodes
{
    public static class CodeLookup
    {
        /// <summary>
        /// Null until DataRoutingCode is first read; once set it is never replaced, so the rules
        /// are queried only once.
        /// </summary>
        private static List<DataRoutingCode> _DataRoutingCode;
        public static List<DataRoutingCode> DataRoutingCode
        {
            get
            {
                if (_DataRoutingCode == null)
                {
                    // Rows go into a local list that is published only after the reader finishes,
                    // so a query failure leaves the cache null and the next read retries.
                    List<DataRoutingCode> dataRoutingCodes = new List<DataRoutingCode>();
                    using (SqlConnection conn = new SqlConnection(Globals.DBConnectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand("SELECT DISTINCT RuleNumber, SequenceNumber, Description, LoopCode, TR3Id, TableName, RouteType, CodeName, Condition, RouteValue, QueueId FROM App.DataRoutingCode", conn))
                        {
                            cmd.CommandTimeout = 300; //five minutes
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var dataRoutingCode = new DataRoutingCode();
                                    // Convert.ToInt32 throws on a DBNull column, so RuleNumber,
                                    // SequenceNumber and QueueId must be non-null; string columns
                                    // holding DBNull become empty strings through ToString.
                                    dataRoutingCode.RuleNumber = Convert.ToInt32(reader["RuleNumber"]);
                                    dataRoutingCode.SequenceNumber = Convert.ToInt32(reader["SequenceNumber"]); ;
                                    dataRoutingCode.Description = reader["Description"].ToString();
                                    dataRoutingCode.LoopCode = reader["LoopCode"].ToString();
                                    dataRoutingCode.TR3Id = reader["TR3Id"].ToString();
                                    dataRoutingCode.TableName = reader["TableName"].ToString();
                                    dataRoutingCode.RouteType = reader["RouteType"].ToString();
                                    dataRoutingCode.CodeName = reader["CodeName"].ToString();
                                    dataRoutingCode.Condition = reader["Condition"].ToString();
                                    dataRoutingCode.RouteValue = reader["RouteValue"].ToString();
                                    dataRoutingCode.QueueId = Convert.ToInt32(reader["QueueId"]);
                                    dataRoutingCodes.Add(dataRoutingCode);
                                }
                            }
                        }
                    }
                    _DataRoutingCode = dataRoutingCodes;
                }
                return _DataRoutingCode;
            }
        }


        /// <summary>
        /// Used as a set: only the keys matter and every value is the marker "T".
        /// </summary>
        private static Dictionary<string, string> _CodeDictionary;
        public static Dictionary<string, string> CodeDictionary
        {
            get
            {
                if (_CodeDictionary == null)
                {
                    Dictionary<string, string> codeDictionary = new Dictionary<string, string>(); ;
                    var key = "";
                    using (SqlConnection conn = new SqlConnection(Globals.DBConnectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = new SqlCommand("SELECT DISTINCT LoopCode, SegId, Code FROM App.DataCodeLookUp", conn))
                        {
                            cmd.CommandTimeout = 300; //five minutes
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // The three columns are joined with no separator, e.g. "L1" +
                                    // "S1" + "C1" gives "L1S1C1", and Validate builds its key the
                                    // same way; writing through the indexer lets repeated keys
                                    // overwrite rather than throw.
                                    key = reader["LoopCode"].ToString() + reader["SegId"].ToString() + reader["Code"].ToString();
                                    codeDictionary[key] = "T";
                                }
                            }
                        }
                    }
                    _CodeDictionary = codeDictionary;
                }
                return _CodeDictionary;
            }
        }

        /// <summary>
        /// True when the loop, segment and identifier code form a loaded key; the first call
        /// triggers the dictionary load.
        /// </summary>
        public static bool Validate(string loopCode, string segmentId, IDENTIFIER identifier)
        {
            if (CodeLookup.CodeDictionary.ContainsKey(loopCode + segmentId + identifier.Code))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Appends at most one rule per call to settings.DataRoutingCode, so repeated calls
        /// accumulate rules in that list.
        /// </summary>
        public static void ValidateRoute(ref Settings settings, string loopCode, string segment, string routeValue)
        {
            //return immediately unless X12_278
            if (settings.TransType != "005010X217") return;

            // Logged before any lookup, so the call is recorded whether or not a rule matches.
            settings.LogMessages.Append("ValidateRoute() loop: " + loopCode + "   segment: " + segment + "   value: " + routeValue + "\r\n");
            //if a rule has the '=' operator for a code's route, then that overrides any other route rules.  That's why we check
            //those rules before checking other rule operators.
            DataRoutingCode drc = (from w in CodeLookup.DataRoutingCode
                                   where w.LoopCode == loopCode
                                   && w.TR3Id == segment
                                   && w.Condition == "="
                                   && w.RouteValue == routeValue
                                   orderby w.RuleNumber, w.SequenceNumber
                                   select w).FirstOrDefault();
            // drc is the rule with the lowest RuleNumber, then SequenceNumber, whose RouteValue
            // equals the value exactly and case-sensitively; other operators are tried only when
            // none exists.
            if (drc != null)
            {
                settings.DataRoutingCode.Add(drc);
            }
            else
            {
                // Non-'=' rules in rule then sequence order; the loop adds the first that matches
                // and stops, so this order sets priority.
                List<DataRoutingCode> dataRoutingCodeList;
                //get the rule codes assigned to the loop and segment
                dataRoutingCodeList = (from w in CodeLookup.DataRoutingCode
                                       where w.LoopCode == loopCode
                                       && w.TR3Id == segment
                                       && w.Condition != "="
                                       orderby w.RuleNumber, w.SequenceNumber
                                       select w).ToList<DataRoutingCode>();

                if (dataRoutingCodeList != null)
                {
                    //see if actual routes match any of the rule operators
                    Int32 ruleCondValue = 0;
                    // Int32.TryParse sets its output to 0 when parsing fails, so a non-numeric
                    // value compares as 0.
                    Int32 actualValue = 0;
                    foreach (DataRoutingCode drCode in dataRoutingCodeList)
                    {
                        // Example: a '>' rule with RouteValue "5" and routeValue "12" gives 12 >
                        // 5, so the rule is added and the loop ends; with routeValue "3" nothing
                        // is added and the next rule is tried.
                        if (drCode.Condition == ">" || drCode.Condition == "<" && Int32.TryParse(drCode.RouteValue, out ruleCondValue))
                        {
                            //compare values
                            Int32.TryParse(drCode.RouteValue, out ruleCondValue);
                            Int32.TryParse(routeValue, out actualValue);
                            if (drCode.Condition == ">" && actualValue > ruleCondValue)
                            {
                                settings.DataRoutingCode.Add(drCode);
                                break;
                            }
                            else if (drCode.Condition == "<" && actualValue < ruleCondValue)
                            {
                                settings.DataRoutingCode.Add(drCode);
                                break;
                            }
                        }
                        else if (drCode.Condition == "Like")
                        {
                            // Case-insensitive prefix match: RouteValue "ab" matches "ABC123" but
                            // not "XAB".
                            if (routeValue.StartsWith(drCode.RouteValue, StringComparison.OrdinalIgnoreCase))
                            {
                                settings.DataRoutingCode.Add(drCode);
                                break;
                            }
                        }
                        else if (drCode.Condition == "NOT NULL")
                        {
                            // Any non-empty value matches; null and "" fall through to later
                            // rules.
                            if (!string.IsNullOrEmpty(routeValue))
                            {
                                settings.DataRoutingCode.Add(drCode);
                                break;
                            }
                        }
                        else if (drCode.Condition == "EXIST")
                        {
                            // Matches unconditionally, so rules ordered after the first EXIST rule
                            // reached are never examined.
                            settings.DataRoutingCode.Add(drCode);
                            break;
                        }
                    }
                }
            }
        }
    }
}
