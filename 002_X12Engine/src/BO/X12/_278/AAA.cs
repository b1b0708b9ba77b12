/*
 * Models an AAA segment of four coded elements and renders it as one X12 segment string. Each
 * element is an IDENTIFIER whose own ToString supplies the text. An unset element still emits a
 * data element separator so the elements after it keep their positions, and Utils.TerminateSegment
 * then trims trailing empties and adds the segment terminator. Separators are read from the static
 * Settings each time ToString runs.
 */
using System;
using X12Engine.BLL.X12._278;

using X12Engine;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class AAA
    {

        private IDENTIFIER _yesNoConditionOrResponseCode;
        private IDENTIFIER _agencyQualifierCode;
        private IDENTIFIER _rejectReasonCode;
        private IDENTIFIER _followUpActionCode;
        /// <summary>
        /// ErrorMessage is a public field that sits outside the segment; ToString never writes it.
        /// </summary>
        public string ErrorMessage = "";
        public IDENTIFIER YesNoConditionOrResponseCode
        {
            get { return _yesNoConditionOrResponseCode; }
            set { _yesNoConditionOrResponseCode = value; }
        }
        public IDENTIFIER AgencyQualifierCode
        {
            get { return _agencyQualifierCode; }
            set { _agencyQualifierCode = value; }
        }
        public IDENTIFIER RejectReasonCode
        {
            get { return _rejectReasonCode; }
            set { _rejectReasonCode = value; }
        }
        public IDENTIFIER FollowUpActionCode
        {
            get { return _followUpActionCode; }
            set { _followUpActionCode = value; }
        }
        public AAA()
        {
        }
        public override String ToString()
        {
            // With only FollowUpActionCode set and its ToString giving F, buff becomes "AAA****F*"
            // and TerminateSegment returns "AAA****F~"; with all four null it returns just "AAA~".
            string buff = "AAA" + Settings.Data_Element_Separator;
            if (_yesNoConditionOrResponseCode != null)
                buff += _yesNoConditionOrResponseCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_agencyQualifierCode != null)
                buff += _agencyQualifierCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_rejectReasonCode != null)
                buff += _rejectReasonCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_followUpActionCode != null)
                buff += _followUpActionCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
