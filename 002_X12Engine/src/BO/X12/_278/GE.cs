/*
 * Holds and writes a GE trailer: the count of transaction sets and the group control number, both
 * as plain unpadded integers that default to 0.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // GE: Functional group trailer.
    [Serializable]
    public class GE
    {
        private int _numberOfTransactionSetsIncluded;
        private int _groupControlNumber;
        public int NumberOfTransactionSetsIncluded { get { return _numberOfTransactionSetsIncluded; } set { _numberOfTransactionSetsIncluded = value; } }
        /// <summary>
        /// Nothing here ties this value to GS.GroupControlNumber; the caller sets both.
        /// </summary>
        public int GroupControlNumber { get { return _groupControlNumber; } set { _groupControlNumber = value; } }
        public GE()
        {
        }
        public override String ToString()
        {
            string buff = "GE" + Settings.Data_Element_Separator;
            buff += _numberOfTransactionSetsIncluded.ToString() + Settings.Data_Element_Separator;
            buff += _groupControlNumber.ToString() + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
