/*
 * Represents one transaction set as a fixed sequence of segment groups, from the ST header through
 * the BHT, UMO, requester, subscriber, dependent, patient event and service groups to the SE
 * trailer. Each part is a nullable reference or list with plain accessors and no checks. ToString
 * writes the parts in that sequence. That text is what MessageGroup counts when it fills the
 * trailer's segment count. MessageGroup's Update methods replace or clear several of these parts
 * in place, so the text changes after they run.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215
{
    [Serializable]
    public class Message
    {
        private ST _transactionSetHeader;
        private BHT _beginningOfHierarchicalTransaction;
        private UmoDetail _umoDetail;
        private RequesterDetail _requesterDetail;
        private List<SubscriberDetail> _subscriberDetail;
        /// <summary>
        /// May be null, since validation treats dependents as optional. A list that exists must
        /// hold at least one entry with a name.
        /// </summary>
        private List<DependentDetail> _dependentDetail;
        private List<PatientEventDetail> _patientEventDetail;
        /// <summary>
        /// MessageGroup.UpdateServiceDetail sets this to null, which removes the service groups
        /// from the output text.
        /// </summary>
        private List<ServiceDetail> _serviceDetail;
        /// <summary>
        /// MessageGroup.UpdateSegmentCount creates this if it is missing and fills it with the
        /// header's control number and a segment count.
        /// </summary>
        private SE _transactionSetTrailer;

        public ST TransactionSetHeader
        {
            get { return _transactionSetHeader; }
            set { _transactionSetHeader = value; }
        }

        public BHT BeginningOfHierarchicalTransaction
        {
            get { return _beginningOfHierarchicalTransaction; }
            set { _beginningOfHierarchicalTransaction = value; }
        }

        public UmoDetail UmoDetail
        {
            get { return _umoDetail; }
            set { _umoDetail = value; }
        }

        public RequesterDetail RequesterDetail
        {
            get { return _requesterDetail; }
            set { _requesterDetail = value; }
        }

        public List<SubscriberDetail> SubscriberDetail
        {
            get { return _subscriberDetail; }
            set { _subscriberDetail = value; }
        }

        public List<DependentDetail> DependentDetail
        {
            get { return _dependentDetail; }
            set { _dependentDetail = value; }
        }

        public List<PatientEventDetail> PatientEventDetail
        {
            get { return _patientEventDetail; }
            set { _patientEventDetail = value; }
        }

        public List<ServiceDetail> ServiceDetail
        {
            get { return _serviceDetail; }
            set { _serviceDetail = value; }
        }

        public SE TransactionSetTrailer
        {
            get { return _transactionSetTrailer; }
            set { _transactionSetTrailer = value; }
        }

        /// <summary>
        /// Concatenates non-null parts in declaration order, and lists element by element, with
        /// nothing added between them. Null parts are skipped rather than rejected, so an
        /// incomplete message still yields text. For example, a message holding only the header,
        /// BHT, one subscriber and the trailer gives just those four pieces joined end to end.
        /// </summary>
        public override string ToString()
        {
            string rtn = string.Empty;

            if (_transactionSetHeader != null)
                rtn += _transactionSetHeader.ToString();
            if (_beginningOfHierarchicalTransaction != null)
                rtn += _beginningOfHierarchicalTransaction.ToString();
            if (_umoDetail != null)
                rtn += _umoDetail.ToString();
            if (_requesterDetail != null)
                rtn += _requesterDetail.ToString();
            if (_subscriberDetail != null)
            {
                foreach (SubscriberDetail subscriberDetail in _subscriberDetail)
                {
                    rtn += subscriberDetail.ToString();
                }
            }
            if (_dependentDetail != null)
            {
                foreach (DependentDetail dependentDetail in _dependentDetail)
                {
                    rtn += dependentDetail.ToString();
                }
            }
            if (_patientEventDetail != null)
            {
                foreach (PatientEventDetail patientEventDetail in _patientEventDetail)
                {
                    rtn += patientEventDetail.ToString();
                }
            }
            if (_serviceDetail != null)
            {
                foreach (ServiceDetail serviceDetail in _serviceDetail)
                {
                    rtn += serviceDetail.ToString();
                }
            }
            if (_transactionSetTrailer != null)
                rtn += _transactionSetTrailer.ToString();

            return rtn;
        }
    }
}
