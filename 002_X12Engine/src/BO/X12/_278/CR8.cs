using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// No tag is prepended here, so the caller supplies the whole segment, starting with its
    /// identifier.
    /// </summary>
    [Serializable]
    public class CR8
    {
        // A free-form description to clarify the related data elements and their content.
        private string _segment;
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }
        
        public override string ToString()
        {
            string aSegment = string.Empty;

            aSegment += _segment;

            return Utils.TerminateSegment(aSegment);
        }
    }
}
