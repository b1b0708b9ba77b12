/*
 * Holds and writes an MSG segment: free-form text plus an optional carriage control code and
 * number.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // MSG: Message text.
    [Serializable]
    public class MSG
    {
        private string _freeFormMessageText;
        private IDENTIFIER _printerCarriageControlCode;
        private int? _number;
        public string FreeFormMessageText { get { return _freeFormMessageText; } set { _freeFormMessageText = value; } }
        public IDENTIFIER PrinterCarriageControlCode { get { return _printerCarriageControlCode; } set { _printerCarriageControlCode = value; } }
        public int? Number { get { return _number; } set { _number = value; } }
        public MSG()
        {
        }
        /// <summary>
        /// Sets only the text; the other two elements stay null and are written as empty positions.
        /// </summary>
        public MSG(string freeFormMessageText)
        {
            _freeFormMessageText = freeFormMessageText;
        }
        public override String ToString()
        {
            string buff = "MSG" + Settings.Data_Element_Separator;
            // The text goes in unescaped, so it must not hold the element or segment separator.
            buff += _freeFormMessageText + Settings.Data_Element_Separator;
            if (_printerCarriageControlCode != null) buff += _printerCarriageControlCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_number.HasValue) buff += _number.Value.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
