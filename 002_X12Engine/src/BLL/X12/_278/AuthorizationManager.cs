/*
 * Turns a length-prefixed X12 278 request into a 278 response. It parses the request with
 * MessageBaseManager, looks up fee authorizations for each vendor and patient event, enriches the
 * MessageBase, and logs request and response rows through stored procedures. ProcessRequest drives
 * the flow. The Get and Parse methods each open their own SqlConnection and map reader rows into
 * SPatient, SFeeVendor, Institution, PatientVendor or FeeAuthorization objects. A fallback error
 * response, built up front by GetErrorResponse, is returned when a step in the flow reports a
 * database failure. SaveRequest must run before SaveResponse and SaveMessageSegments, because both
 * use the request id it returns, and the static AAAManager state carries log text and the
 * authorization count between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278.XModel;

namespace X12Engine.BLL.X12._278
{
    /// <summary>
    /// Processes the X12 278 request transaction, builds the 278 response and saves the response.
    /// </summary>
    public class AuthorizationManager
    {
        /// <summary>
        /// Processes the X12 278 request and returns the 278 response.
        /// </summary>
        /// <param name="message">String: the 278 request.</param>
        /// <returns>String: the 278 response.</returns>
        public string ProcessRequest(string message)
        {
            WriteLogFile("AuthorizationManager.ProcessRequest() - Start");
            // The request log starts with placeholder patient and vendor values. They are filled
            // in only when parsing and lookups succeed, so a request whose patient cannot be
            // resolved is saved with PatientSID 0.
            RequestLog request = new RequestLog
            {
                RequestReceived = DateTime.Now,
                MessageText = message,
                PatientSID = 0,
                UAK = "",
                FeeVendorIDNumber = ""
            };

            
            // Collects authorization ids as a comma-space list; for example ids 11 and 12 give
            // "11, 12, " before the trailing separator is cut further down.
            string feeAuthorizationSIDs = "";
            int lengthValue = 0;
            int authorizationCount = 0;
            // Ends up holding the station of the last vendor that had authorizations, and that
            // value is written to the queue row. With several such vendors, only the last one is
            // recorded.
            int sta3n = 0;
            string interchange = message;
            string lengthText = string.Empty;

            // Computed before any parsing, so every early exit below has an X12 reply to return
            // even when the database is unreachable.
            string responseMsg = GetErrorResponse(message);

            if (interchange.Length >= 6)
            {
                lengthText = interchange.Substring(0, 6);
                // TryParse leaves lengthValue at 0 when the six-character prefix is not numeric.
                Int32.TryParse(lengthText, out lengthValue);
                interchange = interchange.Substring(6);
            }
            // Together with the cut above, this removes 12 leading characters, the same offset
            // that GetErrorResponse and GetQueueResponse skip with Substring(12).
            interchange = interchange.Substring(6);

            MessageBaseManager messageBaseManager = new MessageBaseManager();
            MessageBase messageBase = messageBaseManager.ParseSegments(interchange);

            // GetVendor clears ValidConnection when a vendor query throws, and this check turns
            // that into the prepared error response before anything is saved.
            if (!messageBase.ValidConnection)
            {
                WriteLogFile("Unable to connect database.");

                return responseMsg;
            }

            List<PatientEventDetail> pedList = messageBase.PatientEventDetails;

            // The branch is empty on purpose: when parsing found errors or validation fails, no
            // authorization lookup runs and the message goes straight to formatting with the
            // errors it already carries.
            if (messageBase.ErrorFound || !messageBase.ValidateMessage())
            {
                
            }
            else
            {
                request.FeeVendorIDNumber = messageBase.FeeVendorIDNumber;
                SPatient patient = messageBase.Patient;
                List<SFeeVendor> feeVendors = messageBase.FeeVendors;
                List<SFeeVendor> feeVendorsWithAuths = new List<SFeeVendor>();
                List<FeeAuthorization> feeAuthorizations = new List<FeeAuthorization>();

                // Lookups run only for a resolved patient with a positive SID. Otherwise
                // authorizationCount stays 0 and the not-found rejection is added below.
                if (patient != null && Utils.GetIntValue(patient.PatientSID) > 0)
                {
                    // Every vendor is paired with every patient event, so 2 vendors and 3 clean
                    // events give 6 calls to the authorization procedure.
                    foreach (SFeeVendor feeVendor in feeVendors)
                    {
                        foreach (PatientEventDetail ped in pedList)
                        {
                            // Events that already carry errors or request-validation entries are
                            // skipped and get no authorizations.
                            if (!ped.ErrorFound && ped.RequestValidation.Count == 0)
                            {
                                DateTime? fromDate = null;
                                DateTime? toDate = null;
                                if (ped.FromDate != null)
                                {
                                    fromDate = ped.FromDate;
                                    toDate = ped.ToDate;
                                }
                                // Issue dates take precedence: when both FromDate and
                                // IssueDateFrom are set, the issue range overwrites the service
                                // range chosen above.
                                if (ped.IssueDateFrom != null)
                                {
                                    fromDate = ped.IssueDateFrom;
                                    toDate = ped.IssueDateTo;
                                }

                                // Admission dates are passed as given, independently of which
                                // from/to range was chosen above.
                                feeAuthorizations = GetFeeAuthorization(feeVendor.FeeVendorSID, Utils.GetIntValue(patient.PatientSID), Utils.GetIntValue(feeVendor.Sta3n), fromDate, toDate, ped.AdmissionDateFrom, ped.AdmissionDateTo);
                                // A null list means GetFeeAuthorization hit a database error.
                                // Processing stops here with the prepared error response, and
                                // neither the request nor the response is saved.
                                if (feeAuthorizations == null)
                                {
                                    return responseMsg;
                                }
                                foreach (FeeAuthorization item in feeAuthorizations)
                                {
                                    ped.FeeAuthorizations.Add(item);
                                    feeAuthorizationSIDs += item.FeeAuthorizationSID + ", ";
                                }
                                authorizationCount = authorizationCount + Enumerable.Count<FeeAuthorization>(feeAuthorizations);
                                // A vendor is added once for each event that yielded
                                // authorizations. It can therefore appear several times in
                                // feeVendorsWithAuths, and its institution is then looked up again
                                // each time.
                                if (Enumerable.Count<FeeAuthorization>(feeAuthorizations) > 0)
                                {
                                    feeVendorsWithAuths.Add(feeVendor);
                                }
                            }
                        }
                    }
                }

                // Stored on the shared static state, where the next request overwrites it.
                AAAManager.AuthorizationCount = authorizationCount;

                if (authorizationCount == 0)
                {
                    // Adds an AAA rejection with codes N, AA and C to the patient events. This
                    // also happens when the patient could not be resolved, because the count then
                    // stays 0.
                    messageBase.AddErrorToPatientEvent("N", "AA", "C", "Authorization Number Not Found.");
                }
                else
                {
                    // patient is not null here, since a positive count can only come through the
                    // patient check above.
                    request.PatientSID = Utils.GetIntValue(patient.PatientSID);

                    if (feeAuthorizationSIDs.Length > 2)
                    {
                        // Drops the trailing comma and space; for example "11, 12, " becomes "11,
                        // 12".
                        feeAuthorizationSIDs = feeAuthorizationSIDs.Substring(0, feeAuthorizationSIDs.Length - 2);
                    }
                    foreach (SFeeVendor feeVendor in feeVendorsWithAuths)
                    {
                        sta3n = Utils.GetIntValue(feeVendor.Sta3n);
                        // Each lookup opens its own connection. A station with no row returns
                        // null, and that vendor leaves the UMO detail unchanged.
                        Institution institution = GetInstitutionById(sta3n);
                        if (institution != null)
                        {
                            messageBase.UpdateUmoDetail(institution);
                        }
                    }

                    //update pointers to Messagebase
                    messageBase.UpdateRequesterDetail();
                    // Of these updates, only the subscriber update receives the patient record
                    // read from the database.
                    messageBase.UpdateSubscriberDetail(patient);
                    messageBase.UpdateDependentDetail();
                    messageBase.UpdateServiceDetail();
                }
            }
            if (messageBase == null)
            {
                return responseMsg;
            }

            if (pedList.Count > 0)
            {
                // Writes the events, now holding their authorizations or errors, back into the
                // MessageBase before it is formatted.
                messageBase.UpdatePatientEventDetail(pedList);
            }

            // Formatting has to happen before ToString. The resulting text may contain a
            // [ReferenceIdentification] placeholder, which is filled in after the response is
            // saved.
            messageBase.FormatForResponse();

            string response = messageBase.ToString();

            // The request row is saved only after the response is built. If the save fails (id 0),
            // the built response is dropped and the error response is returned.
            int requestId = SaveRequest(request);
            if (requestId == 0)
            {
                return responseMsg;
            }
            // Appended after the request save, so the count becomes part of the LogEvent text
            // stored with the response.
            AAAManager.LogMessages.AppendLine("AuthorizationCount = " + authorizationCount);

            ResponseLog responseLog = new ResponseLog
                {
                    RequestId = requestId,
                    ResponseSent = DateTime.Now,
                    MessageText = response,
                    FeeAuthorizationSIDs = feeAuthorizationSIDs,
                    AuthorizationCount = authorizationCount,
                    LogEvent = AAAManager.LogMessages.ToString(),
                    VendorQualifier = messageBase.VendorQualifier,
                    FeeVendorID = messageBase.FeeVendorIDNumber,
                    PatientFullName = messageBase.NameFirst + " " + messageBase.NameLast
                    , GroupControlNumber = messageBase.GroupControlNumber
                    , EventTraceNumber = messageBase.EventTraceNumber
                };


            // The new response id becomes the reference number in the reply. If SaveResponse fails
            // it returns 0, and "0" is inserted.
            int newReferenceIdentification = SaveResponse(responseLog);
            response = response.Replace("[ReferenceIdentification]", newReferenceIdentification.ToString());

            // Clearing is skipped in client mode, so there the log buffer keeps every earlier
            // request's text and it all goes into each LogEvent.
            if (!Settings.IsClient)
            {
                AAAManager.ClearLogMessage();
            }

            // In this mode the caller never receives the built response. The collected segment
            // commands are saved and a queue acknowledgement is returned instead.
            if (Settings.IsFY15)
            {
                if(messageBase.QueueId > 0)
                {
                    // A queue row is added only for a positive QueueId. Its @RequestId parameter
                    // is not set here, because SaveMessageSegments adds it to every command.
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO App.ARPSQueue(RequestId,StationId,DateTimeReceived,QueueId) VALUES(@RequestId,@StationId,getdate(),@QueueId)");
                    cmd.Parameters.AddWithValue("@StationId", sta3n);
                    cmd.Parameters.AddWithValue("@QueueId", messageBase.QueueId );
                    messageBase.SqlCommands.Add(cmd);
                }
                

                // A failure while running the collected commands returns the error response, even
                // though the request and response rows have already been saved.
                if (!SaveMessageSegments(messageBase.SqlCommands, requestId))
                {
                    return responseMsg;
                }

                responseMsg = GetQueueResponse(message);
                return responseMsg;
            }
            else
            {
                WriteLogFile("ProcessRequest End");

                return response;
            }

            
        }

        public string LogPath = "";
        
        /// <summary>
        /// Builds the response message if error occurs.
        /// </summary>
        /// <param name="inMsg"></param>
        /// <returns></returns>
        public string GetErrorResponse(string inMsg)
        {
            // Starts as the request minus its 12-character prefix, so input with neither an HL nor
            // an SE marker is echoed back unchanged.
            string outMsg = "";
            
                try
                {
                    // A null request, or one shorter than 12 characters, throws here and returns
                    // the fixed text in the catch instead of an X12 message.
                    string processedMessage = inMsg.Substring(12);
                    outMsg = processedMessage;
                    string ds = char.ToString(Settings.Data_Element_Separator);
                    string ss = char.ToString(Settings.Segment_Terminator);
                    // With '*' as element separator and '~' as terminator this is "HL*1**20*1~";
                    // only the first occurrence matters below.
                    string hlValue = "HL" + ds + "1" + ds + ds + "20" + ds + "1" + ss;
                    string seValue = "SE" + ds;

                    if (processedMessage.Contains(hlValue))
                    {
                        string[] invalidHLValue = processedMessage.Split(new string[] { hlValue }, StringSplitOptions.None);
                        // Everything after the first HL marker is dropped and an AAA segment "N",
                        // empty, "42", "C" is put in its place. The reply then keeps only the
                        // header segments plus this rejection.
                        outMsg = invalidHLValue[0] + hlValue + "AAA" + ds + "N" + ds + ds + "42" + ds + "C" + ss;
                    }

                    if (processedMessage.Contains(seValue))
                    {
                        string[] invalidSEValue = processedMessage.Split(new string[] { seValue }, StringSplitOptions.None);
                        // Re-appends the SE marker and the text after its first occurrence, up to
                        // any later "SE" marker, so the trailer and envelope segments that follow
                        // it close the reply.
                        outMsg = outMsg + seValue + invalidSEValue[1];
                    }
                }
                catch (Exception)
                {
                    return "Message request is empty";
                }
                   
                
            
            return outMsg;
        }

        /// <summary>
        /// Builds the response message for a queued request.
        /// </summary>
        /// <param name="inMessage"></param>
        /// <returns></returns>
        public string GetQueueResponse(string inMessage)
        {
            // This method has no try/catch, so a request shorter than 12 characters throws to the
            // caller.
            string processedMessage = inMessage.Substring(12);
            string outMsg = processedMessage;
            string ds = char.ToString(Settings.Data_Element_Separator);
            string ss = char.ToString(Settings.Segment_Terminator);
            string hlValue = "HL" + ds + "1" + ds + ds + "20" + ds + "1" + ss;

            if (processedMessage.Contains(hlValue))
            {
                string[] invalidHLValue = processedMessage.Split(new string[] { hlValue },StringSplitOptions.None);
                // The AAA segment with the literal code QueueError is inserted right after the
                // first HL marker. The text after that marker, up to any repeat of it, is kept.
                outMsg = invalidHLValue[0] + hlValue + "AAA" + ds + "N" + ds + ds + "QueueError" + ds + "C" + ss + invalidHLValue[1];
            }
            
            return outMsg;
        }

        /// <summary>
        /// Appends a timestamped entry to a per-day file. Each entry reports the milliseconds since
        /// the previous entry, measured through the shared AAAManager.ProcessDateTime.
        /// </summary>
        public void WriteLogFile(string logContent)
        {
            try
            {
                TimeSpan RLength = DateTime.Now - AAAManager.ProcessDateTime;
                // Year, month and day are concatenated without zero padding to form the daily file
                // name.
                string ConLogFile = @"C:\Program Files\VistAFee5010\AETService\Logs\AETLog_" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + ".txt";
                if (System.IO.File.Exists(ConLogFile))
                {
                    using (System.IO.StreamWriter w = System.IO.File.AppendText(ConLogFile))
                    {
                        w.WriteLine("\r\n-----------------------------------------------------------------------");
                        w.WriteLine(DateTime.Now);
                        w.WriteLine(logContent + " - " + RLength.TotalMilliseconds + " milliseconds");
                    }
                }
                else
                {
                    using (System.IO.StreamWriter w = new System.IO.StreamWriter(ConLogFile))
                    {
                        w.WriteLine("\r\n-----------------------------------------------------------------------");
                        w.WriteLine(DateTime.Now);
                        w.WriteLine(logContent + " - " + RLength.TotalMilliseconds + " milliseconds");
                    }
                }
                // Resetting the shared timestamp makes each entry's duration the time since the
                // previous log call from any instance in the process.
                AAAManager.ProcessDateTime = DateTime.Now;
            }
            catch { }
        }

        /// <summary>
        /// Get authorization based on the input parameters.
        /// </summary>
        /// <param name="feeVendorSID">integer: the FeeVendorSID for the vendor/provider.</param>
        /// <param name="patientSID">integer: the PatientSID for the patient.</param>
        /// <returns>List of FeeAuthorization; null if the database fails.</returns>
        public List<FeeAuthorization> GetFeeAuthorization(int feeVendorSID, int patientSID, int sta3n, DateTime? fromDate, DateTime? toDate, DateTime? admissionDateFrom, DateTime? admissionDateTo)
        {
            List<FeeAuthorization> feeAuthorizations = new List<FeeAuthorization>();
            try
            {
                // One connection serves both the authorization reader and the nested remark
                // queries, which run while that reader is still open. This works only if the
                // connection string enables MultipleActiveResultSets; otherwise the first remark
                // query throws and the method returns null.
                using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand("App.usp_GetAuthorizations", conn))
                    {
                        cmd.CommandTimeout = 300;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@FeeVendorSID", feeVendorSID);
                        cmd.Parameters.AddWithValue("@PatientSID", patientSID);
                        cmd.Parameters.AddWithValue("@Sta3n", sta3n);
                        cmd.Parameters.AddWithValue("@FromDate", fromDate);
                        cmd.Parameters.AddWithValue("@ToDate", toDate);
                        cmd.Parameters.AddWithValue("@AdmissionDateFrom", admissionDateFrom);
                        cmd.Parameters.AddWithValue("@AdmissionDateTo", admissionDateTo);

                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                StringBuilder stringBuilder = new StringBuilder();
                                stringBuilder.Append("");
                                string status = dr["FeeAuthorizationStatus"] == null ? "" : dr["FeeAuthorizationStatus"].ToString();

                                // Authorizations with status DC are skipped entirely, so they are
                                // neither counted nor given remarks.
                                if (status != "DC")
                                {
                                    using (SqlCommand cmdRemark = new SqlCommand("App.usp_GetAuthorizationRemarks", conn))
                                    {
                                        cmdRemark.CommandType = CommandType.StoredProcedure;
                                        cmdRemark.CommandTimeout = 300;
                                        cmdRemark.Parameters.AddWithValue("@FeeAuthorizationSID", Convert.ToInt64(dr["FeeAuthorizationSID"]));
                                        cmdRemark.Parameters.AddWithValue("@PatientSID", patientSID);
                                        cmdRemark.Parameters.AddWithValue("@Sta3n", Convert.ToInt64(dr["Sta3n"]));

                                        using (SqlDataReader drRemark = cmdRemark.ExecuteReader())
                                        {
                                            while (drRemark.Read())
                                            {
                                                // Each remark is trimmed and placed on its own line.
                                                // The Trim before parsing removes the final line
                                                // break.
                                                stringBuilder.AppendLine(drRemark["FeeAuthoriationRemark"].ToString().Trim());
                                            }
                                        }
                                    }
                                    // Parsing reads the outer reader's current row, so it must
                                    // happen inside this loop, before the next Read.
                                    feeAuthorizations.Add(ParseFeeAuthorization(dr,stringBuilder.ToString().Trim()));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.LogEvent(string.Format("GetFeeAuthorization(): {0}. ", ex.Message) + "\r\n" + ex.StackTrace);
                // Any exception, including one from a remark query, discards the authorizations
                // collected so far and returns null, which ProcessRequest treats as fatal for the
                // request.
                return null;
            }
            return feeAuthorizations;
        }

        public FeeAuthorization ParseFeeAuthorization(SqlDataReader dr,string feeAuthorizationRemark)
        {
            // Maps the current reader row, so dr must be positioned on a row when this is called.
            FeeAuthorization feeAuthorization = new FeeAuthorization();
            feeAuthorization.FeeAuthorizationSID = Utils.GetLongValue(dr["FeeAuthorizationSID"]);
            feeAuthorization.FeeAuthorizationIEN = dr["FeeAuthorizationIEN"] == null ? "" : dr["FeeAuthorizationIEN"].ToString();
            feeAuthorization.PatientSID = Utils.GetIntValue(dr["PatientSID"]);
            feeAuthorization.PatientIEN = Utils.GetStringValue(dr["PatientIEN"]);
            feeAuthorization.FeeVendorSID = Utils.GetIntValue(dr["FeeVendorSID"]);
            feeAuthorization.Sta3n = Utils.GetIntValue(dr["Sta3n"]);
            feeAuthorization.FromDate = Utils.GetDateValue(dr["FromDate"]);
            feeAuthorization.ToDate = Utils.GetDateValue(dr["ToDate"]);
            feeAuthorization.AdmissionDate = Utils.GetDateValue(dr["AdmissionDate"]);
            feeAuthorization.FeeAuthorizationRemark = feeAuthorizationRemark;
            feeAuthorization.FeeAuthorizationStatus = Utils.GetStringValue(dr["FeeAuthorizationStatus"]);
            return feeAuthorization;
        }


        public Institution GetInstitutionById(int sta3n)
        {
            using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("App.usp_GetInstitutionById", conn))
                {
                    cmd.CommandTimeout = 300;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Sta3n", sta3n);
                    // The station number is sent twice, as an int and as its decimal string; for
                    // example 500 and "500".
                    cmd.Parameters.AddWithValue("@InstitutionCode", sta3n.ToString());
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Only the first row is used, and no row gives null. Database errors are
                        // not caught here and propagate to the caller.
                        if (dr.Read())
                        {
                            return ParseInstitution(dr);
                        }
                    }
                }
            }
 
            return null;
        }


        /// <summary>
        /// Get PatientVendor data based on input search parameters.
        /// </summary>
        /// <param name="patientId">string: SSN of patient.</param>
        /// <param name="idNumber">string: the ID Number from Fee Basis.</param>
        /// <param name="npi">string: National Provider ID</param>
        /// <param name="medicareIDNumber">string: Medicare ID Number</param>
        /// <returns>List of PatientVendor objects.</returns>
        public List<PatientVendor> GetPatientVendor(string patientId,DateTime? fromDate, DateTime? toDate, DateTime? admissionDateFrom, DateTime? admissionDateTo, string idNumber, string npi, string medicareIDNumber)
        {
            List<PatientVendor> patientVendors = new List<PatientVendor>();

            using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("App.usp_GetPatientVendor", conn))
                {
                    cmd.CommandTimeout = 300;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@PatientId", patientId);
                    cmd.Parameters.AddWithValue("@FromDate", fromDate);
                    cmd.Parameters.AddWithValue("@ToDate", toDate);
                    cmd.Parameters.AddWithValue("@AdmissionDateFrom", admissionDateFrom);
                    cmd.Parameters.AddWithValue("@AdmissionDateTo", admissionDateTo);
                    cmd.Parameters.AddWithValue("@IDNumber", idNumber);
                    cmd.Parameters.AddWithValue("@NPI", npi);
                    cmd.Parameters.AddWithValue("@MedicareIDNumber", medicareIDNumber);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            PatientVendor patVendor = new PatientVendor();

                            // Values go through ToString before Utils.ParseInt, so a DBNull column
                            // reaches the parser as an empty string.
                            patVendor.PatientSID = Utils.ParseInt(dr["PatientSID"].ToString());
                            patVendor.FeeVendorSID = Utils.ParseInt(dr["FeeVendorSID"].ToString());

                            patientVendors.Add(patVendor);
                        }
                    }
                }
            }
            return patientVendors;
        }

        public SPatient GetPatientBySID(int patientSID)
        {
            using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("App.usp_GetPatientBySID", conn))
                {
                    cmd.CommandTimeout = 300;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@PatientSID", patientSID);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // ParseSPatient runs its country and state lookups on conn while dr is
                            // still open, so the same MultipleActiveResultSets requirement applies
                            // here.
                            return ParseSPatient(dr, conn);
                        }
                    }
                }
            }

            return null;
        }

        public SFeeVendor GetVendorBySID(int feeVendorSID)
        {
            using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("App.usp_GetVendorBySID", conn))
                {
                    cmd.CommandTimeout = 300;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@FeeVendorSID", feeVendorSID);


                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            return ParseSFeeVendor(dr);
                        }
                    }
                }
            }

            return null;
        }

        public List<SPatient> GetPatient(string ssn)
        {
            List<SPatient> sPatientList = new List<SPatient>();

            using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("App.usp_GetPatient", conn))
                {
                    cmd.CommandTimeout = 300;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@PatientSSN", ssn);
                    // This search always sends station 0.
                    cmd.Parameters.AddWithValue("@Sta3n", 0);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Each row triggers its own country lookup, and possibly a state
                            // lookup, on the shared connection.
                            sPatientList.Add(ParseSPatient(dr, conn));                          
                        }
                    }
                }
            }
            return sPatientList;
        }

        /// <summary>
        /// The three wrappers differ only in procedure and parameter name. Each passes messageBase
        /// by reference so GetVendor can flag a connection failure on it.
        /// </summary>
        public List<SFeeVendor> GetVendorByIDNumber(string idNumber, ref MessageBase messageBase)
        {
            return GetVendor("App.usp_GetVendorByIDNumber", "@IDNumber", idNumber, ref messageBase);
        }

        public List<SFeeVendor> GetVendorByMedicareIDNumber(string medicareIDNumber, ref MessageBase messageBase)
        {
            return GetVendor("App.usp_GetVendorByMedicareIDNumber", "@MedicareIDNumber", medicareIDNumber, ref messageBase);
        }

        public List<SFeeVendor> GetVendorByNPI(string npi, ref MessageBase messageBase)
        {
            return GetVendor("App.usp_GetVendorByNPI", "@NPI", npi, ref messageBase);
        }

        /// <summary>
        /// Get SFeeVendor from the database using input parameters.
        /// </summary>
        /// <param name="proc">string: the store procedure name.</param>
        /// <param name="parameter">string: the store prosedure parameter name.</param>
        /// <param name="idValue">string: the parameter value.</param>
        /// <returns>List of SFeeVendor object.</returns>
        public List<SFeeVendor> GetVendor(string proc, string parameter, string idValue, ref MessageBase messageBase)
        {
            try
            {
                List<SFeeVendor> feeVendors = new List<SFeeVendor>();
                using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand(proc, conn))
                    {
                        cmd.CommandTimeout = 300;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue(parameter, idValue);

                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                feeVendors.Add(ParseSFeeVendor(dr));
                            }
                        }
                    }
                }
                return feeVendors;
            }
            catch (Exception ex)
            {
                // A database error marks the caller's MessageBase as disconnected and returns null
                // rather than an empty list. Callers therefore have to tell null (failure) apart
                // from an empty list (no match).
                messageBase.ValidConnection = false;
                Utils.LogEvent(string.Format("GetVendor(): {0}. ", ex.Message) + "\r\n" + ex.StackTrace);
            }
            
          
            return null;
        }

        public SPatient ParseSPatient(SqlDataReader dr, SqlConnection conn)
        {
            SPatient sPatient = new SPatient();

            sPatient.State = "";
            sPatient.Country = "";

            // Country stays empty when the country lookup finds no row.
            using (SqlCommand cmdCountry = new SqlCommand("App.usp_GetPatientCountryCode", conn))
            {
                cmdCountry.CommandTimeout = 300;
                cmdCountry.CommandType = CommandType.StoredProcedure;
                cmdCountry.Parameters.AddWithValue("@CountrySID", Utils.GetIntValue(dr["CountrySID"]));

                using (SqlDataReader drCountry = cmdCountry.ExecuteReader())
                {
                    if (drCountry.Read())
                    {
                        sPatient.Country = Utils.GetStringValue(drCountry["FIPSCode"]);
                    }
                }
            }

            // For the FIPS code "US", the country is blanked and the state abbreviation is looked
            // up instead. As a result, Country and State are never both set.
            if (sPatient.Country == "US")
            {
                sPatient.Country = "";
                // No CommandTimeout is set on this command, so the SqlCommand default of 30
                // seconds applies instead of the 300 used elsewhere.
                using (SqlCommand cmdState = new SqlCommand("App.usp_GetPatientStateCode", conn))
                {
                    cmdState.CommandType = CommandType.StoredProcedure;
                    cmdState.Parameters.AddWithValue("@StateSID", Utils.GetIntValue(dr["StateSID"]));

                    using (SqlDataReader drState = cmdState.ExecuteReader())
                    {
                        if (drState.Read())
                        {
                            sPatient.State = Utils.GetStringValue(drState["StateAbbrev"]);
                        }
                    }
                }
            }

            sPatient.PatientSID = Utils.GetIntValue(dr["PatientSID"]);
            sPatient.Sta3n = Utils.GetIntValue(dr["Sta3n"]);
            sPatient.PatientFirstName = Utils.GetStringValue(dr["PatientFirstName"]);
            sPatient.PatientLastName = Utils.GetStringValue(dr["PatientLastName"]);
            sPatient.PatientSSN = Utils.GetStringValue(dr["PatientSSN"]);
            sPatient.StreetAddress1 = Utils.GetStringValue(dr["StreetAddress1"]);
            sPatient.StreetAddress2 = Utils.GetStringValue(dr["StreetAddress2"]);
            sPatient.City = Utils.GetStringValue(dr["City"]);

            
            string zipCode = Utils.GetStringValue(dr["Zip"]);
            
            // Falls back to PostalCode only when Zip comes back empty.
            if (zipCode.Length == 0)
            {
                zipCode = Utils.GetStringValue(dr["PostalCode"]);
            }
            sPatient.Zip = zipCode;
                  
            sPatient.DateOfBirth = Utils.GetDateValue(dr["DateOfBirth"]);
            sPatient.Gender = Utils.GetStringValue(dr["Gender"]);

            return sPatient;
        }

        public SFeeVendor ParseSFeeVendor(SqlDataReader dr)
        {
            SFeeVendor sVendor = new SFeeVendor();

            // Only the SID and the station are read from the row; any other columns are ignored.
            sVendor.FeeVendorSID = Utils.GetIntValue(dr["FeeVendorSID"]);
            sVendor.Sta3n = Utils.GetIntValue(dr["Sta3n"]);

            return sVendor;
        }

        public Institution ParseInstitution(SqlDataReader dr)
        {
            Institution institution = new Institution();

            institution.Sta3n = Utils.GetIntValue(dr["Sta3n"]);
            institution.InstitutionName = Utils.GetStringValue(dr["InstitutionName"]);
            
            return institution;
        }


        public int SaveRequest(RequestLog request)
        {
            try
            {
                int requestId = 0;
                using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("App.usp_SaveRequestLog", conn))
                    {
                        cmd.CommandTimeout = 300;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@RequestId", request.RequestId);
                        cmd.Parameters.AddWithValue("@RequestReceived", request.RequestReceived);
                        cmd.Parameters.AddWithValue("@UAK", request.UAK);
                        cmd.Parameters.AddWithValue("@MessageText", request.MessageText);
                        cmd.Parameters.AddWithValue("@PatientSID", request.PatientSID);
                        cmd.Parameters.AddWithValue("@FeeVendorIDNumber", request.FeeVendorIDNumber);

                        // The procedure's first result column is cast to int. A null or non-int
                        // result throws, and that, like any other error here, makes the method
                        // return 0.
                        requestId = (int)cmd.ExecuteScalar();
                    }
                }
                return requestId;
            }
            catch (Exception)
            {
                return 0;
            }
            
        }

        public int SaveResponse(ResponseLog response)
        {
            try
            {
                int responseId = 0;
                using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("App.usp_SaveResponseLog", conn))
                    {
                        cmd.CommandTimeout = 300;
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.AddWithValue("@RequestId", response.RequestId);
                        cmd.Parameters.AddWithValue("@ResponseSent", response.ResponseSent);
                        // ProcessRequest does not set Sta3n in its ResponseLog initializer, so
                        // whatever default the property holds is sent.
                        cmd.Parameters.AddWithValue("@Sta3n", response.Sta3n);
                        cmd.Parameters.AddWithValue("@FeeAuthorizationSIDs", response.FeeAuthorizationSIDs);
                        // Request status and admin reference number are always sent as empty
                        // strings.
                        cmd.Parameters.AddWithValue("@RequestStatus", "");
                        cmd.Parameters.AddWithValue("@AdminReferenceNumber", "");
                        cmd.Parameters.AddWithValue("@VendorQualifier", response.VendorQualifier);
                        cmd.Parameters.AddWithValue("@FeeVendorID", response.FeeVendorID);
                        cmd.Parameters.AddWithValue("@PatientFullName", response.PatientFullName);
                        cmd.Parameters.AddWithValue("@EventTraceNumber", response.EventTraceNumber);
                        cmd.Parameters.AddWithValue("@GroupControlNumber", response.GroupControlNumber);
                        cmd.Parameters.AddWithValue("@LogEvent", response.LogEvent);
                        cmd.Parameters.AddWithValue("@MessageText", response.MessageText);
                        cmd.Parameters.AddWithValue("@AuthorizationCount", response.AuthorizationCount);

                        // The returned id is the value ProcessRequest inserts as the reference
                        // identification. Any failure makes the method return 0 instead.
                        responseId = (int)cmd.ExecuteScalar();
                    }
                }
                return responseId;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public bool SaveMessageSegments(List<SqlCommand> sqlCommands, int requestId)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(Settings.DBConnectionString))
                {
                    conn.Open();

                    // The commands are bound to this one connection and run in list order with no
                    // transaction. A failure part-way leaves the earlier inserts in place and
                    // returns false.
                    foreach (SqlCommand cmd in sqlCommands)
                    {
                        cmd.Connection = conn;
                        // @RequestId is appended to each command here, so the collected commands
                        // must not define it themselves.
                        cmd.Parameters.AddWithValue("@RequestId", requestId);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Utils.LogEvent(string.Format("SaveMessageSegments(): {0}. ", ex.Message) + "\r\n" + ex.StackTrace);
                return false;
            }
        }
        
    }
}
