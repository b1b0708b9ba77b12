/*
 * Builds the text of one TOO segment from a code, a plain industry-code string and a TOOTH_SURFACE
 * composite. They are written in that order after the TOO identifier, with
 * Settings.Data_Element_Separator after each, and passed to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class TOO
    {
        #region Members
        private IDENTIFIER _codeListQualifierCode;
        private string _industryCode;
        private TOOTH_SURFACE _toothSurface;
        #endregion
        #region Properties
        public IDENTIFIER CodeListQualifierCode { get { return _codeListQualifierCode; } set { _codeListQualifierCode = value; } }
        public string IndustryCode { get { return _industryCode; } set { _industryCode = value; } }
        public TOOTH_SURFACE ToothSurface { get { return _toothSurface; } set { _toothSurface = value; } }

        #endregion
        #region Methods
        /// <summary>
        /// Always four separators before termination; with '*' and only IndustryCode = 7 set, the
        /// string is TOO**7**.
        /// </summary>
        public override string ToString()
        {
            string strValue = "TOO" + Settings.Data_Element_Separator.ToString();
            if (_codeListQualifierCode != null) strValue += _codeListQualifierCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            strValue += _industryCode + Settings.Data_Element_Separator.ToString();
            if (_toothSurface != null) strValue += _toothSurface.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();

            return Utils.TerminateSegment(strValue);
        }
        #endregion
    }
}
