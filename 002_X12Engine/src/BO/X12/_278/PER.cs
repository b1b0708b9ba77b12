/*
 * Holds the elements of one PER contact segment: a function code, a name, up to three
 * communication qualifier and number pairs, and an inquiry reference. ToString writes these nine
 * elements after "PER" in that fixed order, writing an empty element for each one that is unset,
 * and passes the result to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // PER: Administrative communications contact.
    [Serializable]
    public class PER
    {
        /// <summary>
        /// Each qualifier field says what kind of number its matching number field holds, so pair
        /// 1, 2 and 3 are written side by side, qualifier first.
        /// </summary>
        private IDENTIFIER _contactFunctionCode;
        private string _name;
        private IDENTIFIER _communicationNumberQualifier1;
        private string _communicationNumber1;
        private IDENTIFIER _communicationNumberQualifier2;
        private string _communicationNumber2;
        private IDENTIFIER _communicationNumberQualifier3;
        private string _communicationNumber3;
        private string _contactInquiryReference;
        public IDENTIFIER ContactFunctionCode { get { return _contactFunctionCode; } set { _contactFunctionCode = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public IDENTIFIER CommunicationNumberQualifier1 { get { return _communicationNumberQualifier1; } set { _communicationNumberQualifier1 = value; } }
        public string CommunicationNumber1 { get { return _communicationNumber1; } set { _communicationNumber1 = value; } }
        public IDENTIFIER CommunicationNumberQualifier2 { get { return _communicationNumberQualifier2; } set { _communicationNumberQualifier2 = value; } }
        public string CommunicationNumber2 { get { return _communicationNumber2; } set { _communicationNumber2 = value; } }
        public IDENTIFIER CommunicationNumberQualifier3 { get { return _communicationNumberQualifier3; } set { _communicationNumberQualifier3 = value; } }
        public string CommunicationNumber3 { get { return _communicationNumber3; } set { _communicationNumber3 = value; } }
        public string ContactInquiryReference { get { return _contactInquiryReference; } set { _contactInquiryReference = value; } }
        public PER()
        {
        }
        /// <summary>
        /// With "*" as separator, function code IC, name SMITH and one pair TE and 5551234 give
        /// "PER*IC*SMITH*TE*5551234******", with six empty elements for the unused pairs and the
        /// reference.
        /// </summary>
        public override String ToString()
        {
            string buff = "PER" + Settings.Data_Element_Separator;
            // A null IDENTIFIER writes an empty element instead of throwing; string fields below
            // rely on null concatenating as empty.
            if (_contactFunctionCode != null) buff += _contactFunctionCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // The name is free text and is written as given, including any separator characters it
            // happens to contain.
            buff += _name + Settings.Data_Element_Separator;
            if (_communicationNumberQualifier1 != null) buff += _communicationNumberQualifier1.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _communicationNumber1 + Settings.Data_Element_Separator;
            if (_communicationNumberQualifier2 != null) buff += _communicationNumberQualifier2.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _communicationNumber2 + Settings.Data_Element_Separator;
            if (_communicationNumberQualifier3 != null) buff += _communicationNumberQualifier3.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _communicationNumber3 + Settings.Data_Element_Separator;
            buff += _contactInquiryReference + Settings.Data_Element_Separator;
            // The buffer always ends with a separator at this point; Utils.TerminateSegment turns
            // it into the returned segment.
            return Utils.TerminateSegment(buff);
        }
    }
}
