/*
 * Holds one whole transaction, from header to trailer, as segment objects and detail groups, and
 * rebuilds its text in ToString. The parts are joined in a fixed order: ST, BHT, the UMO and
 * requester details, every subscriber, every dependent, every patient event, every service, then
 * SE. Null parts and null lists are skipped, so a partly filled message still produces text for
 * the parts it has.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.XModel
{
    [Serializable]
    public class Message
    {
        #region properties
        public ST TransactionSetHeader
        {
            get
            {
                return _transactionSetHeader;
            }
            set
            {
                _transactionSetHeader = value;
            }
        }
        public BHT BeginningOfHierarchicalTransaction
        {
            get
            {
                return _beginningOfHierarchicalTransaction;
            }
            set
            {
                _beginningOfHierarchicalTransaction = value;
            }

        }
        public UmoDetail UmoDetail
        {
            get
            {
                return _umoDetail;
            }
            set
            {
                _umoDetail = value;
            }
        }
        public RequesterDetail RequesterDetail
        {
            get
            {
                return _requesterDetail;
            }
            set
            {
                _requesterDetail = value;
            }
        }
        public List<SubscriberDetail> SubscriberDetail
        {
            get
            {
                return _subscriberDetail;
            }
            set
            {
                _subscriberDetail = value;
            }
        }
        public List<DependentDetail> DependentDetail
        {
            get
            {
                return _dependentDetail;
            }
            set
            {
                _dependentDetail = value;
            }
        }
        public List<PatientEventDetail> PatientEventDetail
        {
            get
            {
                return _patientEventDetail;
            }
            set
            {
                _patientEventDetail = value;
            }

        }
        public List<ServiceDetail> ServiceDetail
        {
            get
            {
                return _serviceDetail;
            }
            set
            {
                _serviceDetail = value;
            }

        }
        public SE TransactionSetTrailer
        {
            get
            {
                return _transactionSetTrailer;
            }
            set
            {
                _transactionSetTrailer = value;
            }
        }
        #endregion properties
        #region data
        private ST _transactionSetHeader;
        private BHT _beginningOfHierarchicalTransaction;
        private UmoDetail _umoDetail;
        private RequesterDetail _requesterDetail;
        /// <summary>
        /// The subscriber, dependent and service lists start as null and must be assigned before
        /// items can be added; only the patient event list is created up front.
        /// </summary>
        private List<SubscriberDetail> _subscriberDetail;
        private List<DependentDetail> _dependentDetail;
        private List<PatientEventDetail> _patientEventDetail = new List<PatientEventDetail>();
        private List<ServiceDetail> _serviceDetail;
        /// <summary>
        /// The trailer starts as a new SE, so ToString ends with the trailer's text unless the
        /// property is set to null.
        /// </summary>
        private SE _transactionSetTrailer = new SE();
        /// <summary>
        /// This public flag defaults to false; nothing in this class sets or reads it.
        /// </summary>
        public Boolean ErrorFound = false;
        #endregion data
        #region Methods
        public override String ToString()
        {
            // The text is built by repeated concatenation. This method adds no separators, so each
            // part's text is joined exactly as its own ToString returns it.
            String returnString = "";
            if (_transactionSetHeader != null)
                returnString += _transactionSetHeader.ToString();
            if (_beginningOfHierarchicalTransaction != null)
                returnString += _beginningOfHierarchicalTransaction.ToString();
            if (_umoDetail != null)
                returnString += _umoDetail.ToString();
            if (_requesterDetail != null)
                returnString += _requesterDetail.ToString();
            // Each group is written as a block: all subscribers come before any dependent, so the
            // output is grouped by kind rather than interleaved per subscriber.
            if (_subscriberDetail != null)
            {
                foreach (var item in _subscriberDetail)
                {
                    returnString += item.ToString();
                }
            }
            if (_dependentDetail != null)
            {
                foreach (var item in _dependentDetail)
                {
                    returnString += item.ToString();
                }
            }
            if (_patientEventDetail != null)
            {
                foreach (var item in _patientEventDetail)
                {
                    returnString += item.ToString();
                }
            }
            if (_serviceDetail != null)
            {
                foreach (var item in _serviceDetail)
                {
                    returnString += item.ToString();
                }
            }
            // The trailer is appended last. Because it is set at construction, a message with no
            // other parts still yields the trailer's text.
            if (_transactionSetTrailer != null)
                returnString += _transactionSetTrailer.ToString();
            return returnString;
        }
        #endregion
    }
}
