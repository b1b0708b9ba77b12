using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278;

namespace X12Engine.BO.X12._278.XModel
{
    /// <summary>
    /// Requirement - There is only one Information Receiver (Payer) HL Loop per transaction
    /// </summary>
    [Serializable]
    public class RequesterDetail
    {

        /// <summary>
        /// Serializes as HL, then Other, then the name entity. The name entity also carries the AAA
        /// list, so AAA segments appear only when RequesterName is set.
        /// </summary>
        public RequesterDetail() { }

        /// <summary>
        /// Refer to ST X215 for Notes on the usage of the Information Receiver element
        /// See 278 - 3. Structure - HL Loop
        /// Usage of HL Segment - Mandatory in the following loop
        /// </summary>
        private HL _requesterLevel;
        public HL RequesterLevel
        {
            get { return _requesterLevel; }
            set { _requesterLevel = value; }
        }

        private List<AAA> _requestValidation = new List<AAA>();
        public List<AAA> RequestValidation
        {
            get { return _requestValidation; }
            set { _requestValidation = value; }
        }

        private DetailBase _other;
        public DetailBase Other
        {
            get { return _other; }
            set { _other = value; }
        }

        /// <summary>
        /// See 278 - 3. Structure - HL Loop
        /// Usage of Subscriber Name Segments - Mandatory in the following loop
        /// </summary>
        private EntityBase _requesterName;
        public EntityBase RequesterName
        {
            get { return _requesterName; }
            set { _requesterName = value; }
        }

        public override string ToString()
        {
            string Data = String.Empty;

            // Setting the HL child code to "0" when validation errors exist changes RequesterLevel
            // itself. Every later ToString call therefore also sees the changed HL.
            if (_requesterLevel != null && _requestValidation.Count > 0)
            {
                _requesterLevel.HierarchicalChildCode = new IDENTIFIER("0");
            }

            if (_requesterLevel != null)
                Data += _requesterLevel.ToString();

            if (_other != null)
                Data += _other.ToString();

            if (_requesterName != null)
            {
                // The AAA list goes to EntityString rather than being written here, so it is
                // placed relative to the name segments.
                Data += _requesterName.EntityString("HL2", _requestValidation);
            }
            return Data;
        }
    }
}
