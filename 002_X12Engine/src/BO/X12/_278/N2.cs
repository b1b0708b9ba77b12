using System;

namespace X12Engine.BO.X12._278
{
    // N2: Additional name information, kept as the segment was received.
    [Serializable]
    public class N2
    {
        private string _segment;
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }

        public override string ToString()
        {
            // The stored text gets only termination added. It must already carry the "N2" id and
            // its separators.
            return Utils.TerminateSegment(_segment);
        }
    }
}
