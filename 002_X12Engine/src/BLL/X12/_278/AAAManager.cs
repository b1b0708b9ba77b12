/*
 * Holds static state shared by every request in the process: an AAA segment builder, a log buffer,
 * an authorization count and a timestamp. GetAAA wraps three codes in IDENTIFIER values and
 * appends the error text to LogMessages, which keeps growing until ClearLogMessage swaps in a new
 * builder.
 */
using System;
using System.Text;
using System.Diagnostics;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class AAAManager
    {
        
        /// <summary>
        /// Builds an AAA (request validation) segment and logs its error message.
        /// </summary>
        /// <param name="YesNoConditionOrResponseCode"></param>
        /// <param name="RejectReasonCode"></param>
        /// <param name="FollowUpActionCode"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public static AAA GetAAA(string YesNoConditionOrResponseCode, string RejectReasonCode, string FollowUpActionCode, string ErrorMessage)
        {
            AAA aaa = new AAA();
            aaa.YesNoConditionOrResponseCode = new IDENTIFIER(YesNoConditionOrResponseCode);
            aaa.RejectReasonCode = new IDENTIFIER(RejectReasonCode);
            aaa.FollowUpActionCode = new IDENTIFIER(FollowUpActionCode);

            LogMessages.AppendLine("AAA - " + ErrorMessage);
            return aaa;
        }

        public static void LogConnectionError()
        {
            EventLog log = new EventLog();
            if (!EventLog.SourceExists("AATApplication"))
            {
                // Registers the source under the Application log only when it is absent, so later
                // calls reuse it.
                EventLog.CreateEventSource("AATApplication", "Application");
            }

            log.Source = "AATApplication";

            int eventID = 8;

            log.WriteEntry("Not connected to PD_EDI CDW database", EventLogEntryType.Error, eventID);

            log.Close();
        }
        
        public static int AuthorizationCount = 0;
        public static DateTime ProcessDateTime = DateTime.Now;
        /// <summary>
        /// AuthorizationManager.ProcessRequest stores the whole buffer as the response's LogEvent
        /// text.
        /// </summary>
        public static StringBuilder LogMessages = new StringBuilder();

        public static void ClearLogMessage()
        {
            try
            {
                // Replaces the builder rather than clearing it, so a reference taken earlier still
                // holds the old text.
                LogMessages = new StringBuilder();
            }
            catch (Exception)
            {

            }
        }

    }


}
