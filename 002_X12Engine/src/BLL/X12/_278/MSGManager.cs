/*
 * Parses an MSG segment into its free-form text, printer carriage control code and number, and
 * flags only an empty message text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class MSGManager
    {
        public static MSG Parse(string segment, ref List<AAA> requestValidation)
        {
            MSG msg = new MSG();

            string[] elements = segment.Split(Settings.Data_Element_Separator);
            if (elements != null && elements.Length > 0)
            {
                if (elements.Length > 1)//Free Form Message Text
                    msg.FreeFormMessageText = elements[1];
                // This check runs even when element 1 is absent. IsNullOrEmpty treats a null value
                // and an empty element alike, so either case adds an entry to requestValidation.
                if (string.IsNullOrEmpty(msg.FreeFormMessageText))
                {
                    requestValidation.Add(AAAManager.GetAAA("N", "15", "C", "CommonManager.MSGManager - FreeFormMessageText is empty" + "\r\nSegment=" + segment));
                }
                // The carriage control code is wrapped but not validated, and element 3 goes
                // through Utils.ParseInt.
                if (elements.Length > 2)//Printer Carriage Control Code
                    msg.PrinterCarriageControlCode = new IDENTIFIER(elements[2]);
                if (elements.Length > 3)//Number
                    msg.Number = Utils.ParseInt(elements[3]);
            }
            return msg;
        }
    }
}
