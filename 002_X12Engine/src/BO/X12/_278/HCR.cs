/*
 * Models an HCR segment holding an action code, a reference identification, an industry code and a
 * yes/no code, and renders it through ToString in that element order, with Utils.TerminateSegment
 * closing it.
 */
using System;
using X12Engine.BLL.X12._278;

using X12Engine;
namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class HCR
    {

        private IDENTIFIER _actionCode;
        private string _referenceIdentification;
        private string _industryCode;
        private IDENTIFIER _yesNoConditionOrResponseCode;
        public IDENTIFIER ActionCode
        {
            get { return _actionCode; }
            set { _actionCode = value; }
        }
        public string ReferenceIdentification
        {
            get { return _referenceIdentification; }
            set { _referenceIdentification = value; }
        }
        public string IndustryCode
        {
            get { return _industryCode; }
            set { _industryCode = value; }
        }
        public IDENTIFIER YesNoConditionOrResponseCode
        {
            get { return _yesNoConditionOrResponseCode; }
            set { _yesNoConditionOrResponseCode = value; }
        }
        public HCR()
        {
        }
        public override String ToString()
        {
            // With every field null, buff is "HCR*****" and the result is "HCR~"; with only
            // ReferenceIdentification set to R, the result is "HCR**R~".
            string buff = "HCR" + Settings.Data_Element_Separator;
            if (_actionCode != null)
                buff += _actionCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            // The two string elements are appended without a null check. A null string
            // concatenates as empty, so the position stays marked by its separator alone.
            buff += _referenceIdentification + Settings.Data_Element_Separator;
            buff += _industryCode + Settings.Data_Element_Separator;
            if (_yesNoConditionOrResponseCode != null)
                buff += _yesNoConditionOrResponseCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
