/*
 * Models an HL hierarchical level segment: its own id, its parent's id, a level code and a child
 * code. The ids are plain strings chosen by the caller, and nothing here checks that the parent id
 * refers to an existing level. The constructors fill no fields, only the level code, or all four
 * fields. ToString renders them in segment order.
 */
using System;

using X12Engine;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class HL
    {
        private string _hierarchicalIdNumber;
        private string _hierarchicalParentIdNumber;
        private IDENTIFIER _hierarchicalLevelCode;
        private IDENTIFIER _hierarchicalChildCode;
        public string HierarchicalIdNumber
        {
            get { return _hierarchicalIdNumber; }
            set { _hierarchicalIdNumber = value; }
        }
        public string HierarchicalParentIdNumber
        {
            get { return _hierarchicalParentIdNumber; }
            set { _hierarchicalParentIdNumber = value; }
        }
        public IDENTIFIER HierarchicalLevelCode
        {
            get { return _hierarchicalLevelCode; }
            set { _hierarchicalLevelCode = value; }
        }
        public IDENTIFIER HierarchicalChildCode
        {
            get { return _hierarchicalChildCode; }
            set { _hierarchicalChildCode = value; }
        }
        public HL()
        {
        }
        /// <summary>
        /// The ids and the child code stay null here and must be set through the properties before
        /// ToString, or their positions come out empty.
        /// </summary>
        public HL(IDENTIFIER hierarchicalLevelCode)
        {
            _hierarchicalLevelCode = hierarchicalLevelCode;
        }
        public HL(string hierarchicalIdNumber, string hierarchicalParentIdNumber, IDENTIFIER hierarchicalLevelCode, IDENTIFIER hierarchicalChildCode)
        {
            _hierarchicalIdNumber = hierarchicalIdNumber;
            _hierarchicalParentIdNumber = hierarchicalParentIdNumber;
            _hierarchicalLevelCode = hierarchicalLevelCode;
            _hierarchicalChildCode = hierarchicalChildCode;
        }
        public override String ToString()
        {
            // With id "2", parent "1" and both codes null, buff is "HL*2*1***" and
            // TerminateSegment returns "HL*2*1~". With no parent id, the empty parent position is
            // kept as "HL*1**" ahead of the codes.
            string buff = "HL" + Settings.Data_Element_Separator;
            buff += _hierarchicalIdNumber + Settings.Data_Element_Separator;
            buff += _hierarchicalParentIdNumber + Settings.Data_Element_Separator;
            if (_hierarchicalLevelCode != null)
                buff += _hierarchicalLevelCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_hierarchicalChildCode != null)
                buff += _hierarchicalChildCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
