/*
 * Models the subscriber loop of a 278 transaction and renders it as segment text in the order HL,
 * TRN list, Other, then the subscriber name through EntityString with the tag HL3 and this loop's
 * AAA list.
 */
using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278;

namespace X12Engine.BO.X12._278.XModel
{
    [Serializable]
    public class SubscriberDetail
    {

        public SubscriberDetail() { }

        private HL _subscriberLevel;
        public HL SubscriberLevel
        {
            get { return _subscriberLevel; }
            set { _subscriberLevel = value; }
        }

        private List<AAA> _requestValidation = new List<AAA>();
        public List<AAA> RequestValidation
        {
            get { return _requestValidation; }
            set { _requestValidation = value; }
        }


        private List<TRN> _subscriberTraceNumber;
        public List<TRN> SubscriberTraceNumber
        {
            get { return _subscriberTraceNumber; }
            set { _subscriberTraceNumber = value; }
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
        private EntityBase _subscriberName;
        public EntityBase SubscriberName
        {
            get { return _subscriberName; }
            set { _subscriberName = value; }
        }

        public override string ToString()
        {
            string Data = String.Empty;

            // When any AAA entry exists, the HL child code is overwritten with 0 before the HL is
            // written; this changes the stored HL, not just the output. The && short-circuits, so
            // Count is read only when an HL is set.
            if (_subscriberLevel != null && _requestValidation.Count > 0)
            {
                _subscriberLevel.HierarchicalChildCode = new IDENTIFIER("0");
            }


            if (_subscriberLevel != null)
                Data += _subscriberLevel.ToString();

            if (_subscriberTraceNumber != null)
            {
                foreach (TRN TRN in _subscriberTraceNumber)
                {
                    Data += TRN.ToString();
                }
            }

            if (_other != null)
                Data += _other.ToString();

            // The AAA entries are not written directly in this method; they are handed to
            // EntityString together with the name.
            if (_subscriberName != null)
                Data += _subscriberName.EntityString("HL3", _requestValidation);




            return Data;
        }
    }
}
