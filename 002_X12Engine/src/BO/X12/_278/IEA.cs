/*
 * Holds and writes an IEA trailer: the count of functional groups and the interchange control
 * number.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // IEA: Interchange control trailer.
    [Serializable]
    public class IEA
    {
        private int _numberOfIncludedFunctionalGroups;
        private int _interchangeControlNumber;
        public int NumberOfIncludedFunctionalGroups { get { return _numberOfIncludedFunctionalGroups; } set { _numberOfIncludedFunctionalGroups = value; } }
        public int InterchangeControlNumber { get { return _interchangeControlNumber; } set { _interchangeControlNumber = value; } }
        public IEA()
        {
        }
        public override String ToString()
        {
            string buff = "IEA" + Settings.Data_Element_Separator;
            buff += _numberOfIncludedFunctionalGroups.ToString() + Settings.Data_Element_Separator;
            // Pads to nine digits, so 42 becomes "000000042". Values above 999999999 print in full
            // and run longer than nine digits.
            buff += _interchangeControlNumber.ToString("000000000") + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
