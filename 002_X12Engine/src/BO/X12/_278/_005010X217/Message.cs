/*
 * Holds one transaction set from the ST header to the SE trailer: the BHT segment, one UMO
 * section, one requester section, and lists of subscriber, dependent, patient event and service
 * sections. ToString writes these in that fixed order, writes each list item by item in list
 * order, and skips any null part. The text therefore follows the object even when sections are
 * missing.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X217
{
	[Serializable]
	public class Message
	{
		ST _transactionSetHeader;
		public ST TransactionSetHeader
		{
			get { return _transactionSetHeader; }
			set { _transactionSetHeader = value; }
		}

		BHT _beginningOfHierarchicalTransaction;
		public BHT BeginningOfHierarchicalTransaction
		{
			get { return _beginningOfHierarchicalTransaction; }
			set { _beginningOfHierarchicalTransaction = value; }
		}

		UmoDetail _umoDetail;
		public UmoDetail UmoDetail
		{
			get { return _umoDetail; }
			set { _umoDetail = value; }
		}

		RequesterDetail _requesterDetail;
		public RequesterDetail RequesterDetail
		{
			get { return _requesterDetail; }
			set { _requesterDetail = value; }
		}

		List<SubscriberDetail> _subscriberDetail;
		public List<SubscriberDetail> SubscriberDetail
		{
			get { return _subscriberDetail; }
			set { _subscriberDetail = value; }
		}

		List<DependentDetail> _dependentDetail;
		public List<DependentDetail> DependentDetail
		{
			get { return _dependentDetail; }
			set { _dependentDetail = value; }
		}

		List<PatientEventDetail> _patientEventDetail;
		public List<PatientEventDetail> PatientEventDetail
		{
			get { return _patientEventDetail; }
			set { _patientEventDetail = value; }
		}

		List<ServiceDetail> _serviceDetail;
		public List<ServiceDetail> ServiceDetail
		{
			get { return _serviceDetail; }
			set { _serviceDetail = value; }
		}

		SE _transactionSetTrailer;
		public SE TransactionSetTrailer
		{
			get { return _transactionSetTrailer; }
			set { _transactionSetTrailer = value; }
		}

		/// <summary>
		/// MessageGroup counts segments from this text to fill the SE trailer. A section added to
		/// this class must also be appended here, or it is neither written nor counted.
		/// </summary>
		public override string ToString()
		{
			string Text = string.Empty;

			if (_transactionSetHeader != null) Text += _transactionSetHeader.ToString();
			if (_beginningOfHierarchicalTransaction != null) Text += _beginningOfHierarchicalTransaction.ToString();
			if (_umoDetail != null) Text += _umoDetail.ToString();
			if (_requesterDetail != null) Text += _requesterDetail.ToString();

			if (_subscriberDetail != null)
			{
				foreach (SubscriberDetail _subscriberDetailItem in _subscriberDetail)
				{
					Text += _subscriberDetailItem.ToString();
				}
			}

			if (_dependentDetail != null)
			{
				foreach (DependentDetail _dependentDetailItem in _dependentDetail)
				{
					Text += _dependentDetailItem.ToString();
				}
			}

			if (_patientEventDetail != null)
			{
				foreach (PatientEventDetail _patientEventDetailItem in _patientEventDetail)
				{
					Text += _patientEventDetailItem.ToString();
				}
			}

			if (_serviceDetail != null)
			{
				foreach (ServiceDetail _serviceDetailItem in _serviceDetail)
				{
					Text += _serviceDetailItem.ToString();
				}
			}

			if (_transactionSetTrailer != null) Text += _transactionSetTrailer.ToString();

			return Text;
		}
	}
}
