/*
 * Holds and writes an N3 segment with two address lines; a null line becomes an empty element.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // N3: Party location.
    [Serializable]
    public class N3
    {
        private string _addressInformation1;
        private string _addressInformation2;
        public string AddressInformation1 { get { return _addressInformation1; } set { _addressInformation1 = value; } }
        public string AddressInformation2 { get { return _addressInformation2; } set { _addressInformation2 = value; } }
        public N3()
        {
        }
        public override String ToString()
        {
            string buff = "N3" + Settings.Data_Element_Separator;
            buff += _addressInformation1 + Settings.Data_Element_Separator;
            // The second line is always followed by a separator, even when it is null.
            buff += _addressInformation2 + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
