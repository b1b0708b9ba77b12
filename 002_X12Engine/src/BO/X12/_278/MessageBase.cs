/*
 * Holds one 278 interchange as objects: the interchange and functional group headers and trailers,
 * the MessageGroup between them, and patient, vendor, institution, date and SQL command fields
 * that other code fills during processing. Nearly every method forwards to the MessageGroup in
 * XMessage and does nothing when it is null. FormatForResponse updates segment IDs and then
 * segment counts, and ToString writes the parts back out in envelope order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using X12Engine.BO.X12._278.XModel;

namespace X12Engine.BO.X12._278
{
	[Serializable()]
	public class MessageBase
	{
		#region Fields

		/// <summary>
		/// Public flags with defaults: no error found, and the connection is treated as valid until
		/// code sets them otherwise.
		/// </summary>
		public bool ErrorFound = false;
		public bool ValidConnection = true;

		private ISA _interchangeControlHeader;
		private GS _functionalGroupHeader;
		/// <summary>
		/// Starts as an empty MessageGroup, so the forwarding methods act on it at once; they only
		/// fall silent if XMessage is set to null.
		/// </summary>
		private MessageGroup _xMessage = new MessageGroup();
		private GE _functionalGroupTrailer;
		private IEA _interchangeControlTrailer;
		/// <summary>
		/// Scalar fields start as 0 or empty strings, so their getters return "" rather than null
		/// until a caller assigns null.
		/// </summary>
		private int _QueueId = 0;
		private string _SSN = "";
		private string _UAK = "";
		private string _DateOfBirth = "";
		private string _GenderCode = "";
		private string _NameFirst = "";
		private string _NameLast = "";
		/// <summary>
		/// Patient and institution have no initializer and stay null until assigned.
		/// </summary>
		private SPatient _Patient;
		private Institution _Institution;
		private List<SFeeVendor> _FeeVendors = new List<SFeeVendor>();
		private string _VendorQualifier = "";
		private string _FeeVendorIDNumber = "";
		private string _GroupControlNumber = "";
		private string _EventTraceNumber = "";
		/// <summary>
		/// Starts empty and only collects commands; running them is left to whoever reads the list.
		/// </summary>
		private List<SqlCommand> _SqlCommands = new List<SqlCommand>();
		/// <summary>
		/// Nullable dates: null means no value was supplied.
		/// </summary>
		private DateTime? _EventFromDate;
		private DateTime? _EventToDate;
		private DateTime? _IssueDate;
		private DateTime? _AdmissionDateFrom;
		private DateTime? _AdmissionDateTo;

		public string ErrorMessage = "";

		public List<PatientEventDetail> PatientEventDetails = new List<PatientEventDetail>();
		#endregion

		#region Properties
		public int QueueId
		{
			get { return _QueueId; }
			set { _QueueId = value; }
		}
		public Institution FeeInstitution
		{
			get { return _Institution; }
			set { _Institution = value; }
		}
		public SPatient Patient
		{
			get { return _Patient; }
			set { _Patient = value; }
		}
		public List<SFeeVendor> FeeVendors
		{
			get { return _FeeVendors; }
			set { _FeeVendors = value; }
		}
		public string SSN
		{
			get { return _SSN; }
			set { _SSN = value; }
		}
		public string NameFirst
		{
			get { return _NameFirst; }
			set { _NameFirst = value; }
		}
		public string NameLast
		{
			get { return _NameLast; }
			set { _NameLast = value; }
		}
		public string UAK
		{
			get { return _UAK; }
			set { _UAK = value; }
		}
		public string DateOfBirth
		{
			get { return _DateOfBirth; }
			set { _DateOfBirth = value; }
		}
		public string GenderCode
		{
			get { return _GenderCode; }
			set { _GenderCode = value; }
		}
		public string FeeVendorIDNumber
		{
			get { return _FeeVendorIDNumber; }
			set { _FeeVendorIDNumber = value; }
		}
		public string VendorQualifier
		{
			get { return _VendorQualifier; }
			set { _VendorQualifier = value; }
		}
		public string GroupControlNumber
		{
			get { return _GroupControlNumber; }
			set { _GroupControlNumber = value; }
		}
		public string EventTraceNumber
		{
			get { return _EventTraceNumber; }
			set { _EventTraceNumber = value; }
		}
		public List<SqlCommand> SqlCommands
		{
			get { return _SqlCommands; }
			set { _SqlCommands = value; }
		}
		public DateTime? EventFromDate
		{
			get { return _EventFromDate; }
			set { _EventFromDate = value; }
		}
		public DateTime? EventToDate
		{
			get { return _EventToDate; }
			set { _EventToDate = value; }
		}
		public DateTime? IssueDate
		{
			get { return _IssueDate; }
			set { _IssueDate = value; }
		}
		public DateTime? AdmissionDateFrom
		{
			get { return _AdmissionDateFrom; }
			set { _AdmissionDateFrom = value; }
		}
		public DateTime? AdmissionDateTo
		{
			get { return _AdmissionDateTo; }
			set { _AdmissionDateTo = value; }
		}
		public ISA InterchangeControlHeader
		{
			get { return _interchangeControlHeader; }
			set { _interchangeControlHeader = value; }
		}
		public GS FunctionalGroupHeader
		{
			get { return _functionalGroupHeader; }
			set { _functionalGroupHeader = value; }
		}
		public MessageGroup XMessage
		{
			get { return _xMessage; }
			set { _xMessage = value; }
		}
		public GE FunctionalGroupTrailer
		{
			get { return _functionalGroupTrailer; }
			set { _functionalGroupTrailer = value; }
		}
		public IEA InterchangeControlTrailer
		{
			get { return _interchangeControlTrailer; }
			set { _interchangeControlTrailer = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// With no message group there is nothing to check, so the result is true; otherwise the
		/// group's own validation decides.
		/// </summary>
		public bool ValidateMessage()
		{
			bool isValid = true;
			if (XMessage != null)
				isValid = XMessage.ValidateMessage();
			return isValid;
		}
		/// <summary>
		/// Forwarded to the message group; when XMessage is null the error is dropped without
		/// notice.
		/// </summary>
		public void AddErrorToPatientEvent(string responseCode, string rejectCode, string followUp, string errorMessage)
		{
			if (XMessage != null)
				XMessage.AddErrorToPatientEvent(responseCode, rejectCode, followUp, errorMessage);
		}
		public void AddErrorToSubscriber(string responseCode, string rejectCode, string followUp, string errorMessage)
		{
			if (XMessage != null)
				XMessage.AddErrorToSubscriber(responseCode, rejectCode, followUp, errorMessage);
		}
		/// <summary>
		/// When XMessage is null the ref arguments come back exactly as the caller passed them, so
		/// callers need their own defaults.
		/// </summary>
		public void GetPatientInfo(ref string lastName, ref string firstName, ref string ssn, ref DateTime? dateOfBirth)
		{
			if (XMessage != null)
				XMessage.GetPatientInfo(ref lastName, ref firstName, ref ssn, ref dateOfBirth);
		}
		public void GetVendorInfo(ref string vendorTin, ref string vendorName)
		{
			if (XMessage != null)
				XMessage.GetVendorInfo(ref vendorTin, ref vendorName);
		}
		public void GetLookupDates(ref DateTime? issueDate, ref DateTime? fromDate, ref DateTime? toDate)
		{
			if (XMessage != null)
				XMessage.GetLookupDates(ref issueDate, ref fromDate, ref toDate);
		}

		/// <summary>
		/// The Update methods only forward; what each one changes lives in MessageGroup, and each
		/// does nothing when XMessage is null.
		/// </summary>
		public void UpdateUmoDetail(Institution institution)
		{
			if (XMessage != null)
				XMessage.UpdateUmoDetail(institution);
		}
		public void UpdateRequesterDetail()
		{
			if (XMessage != null)
				XMessage.UpdateRequesterDetail();
		}
		public void UpdateSubscriberDetail(SPatient sPatient)
		{
			if (XMessage != null)
				XMessage.UpdateSubscriberDetail(sPatient);
		}
		public void UpdateDependentDetail()
		{
			if (XMessage != null)
				XMessage.UpdateDependentDetail();
		}
		public void UpdatePatientEventDetail(List<PatientEventDetail> patientEventDetails)
		{
			// The catch rethrows with throw;, which keeps the original stack trace, so the method
			// behaves as if there were no try block.
			try
			{
				if (XMessage != null)
					XMessage.UpdatePatientEventDetail(patientEventDetails);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public void UpdateServiceDetail()
		{
			if (XMessage != null)
				XMessage.UpdateServiceDetail();
		}
		public void FormatForResponse()
		{
			try
			{
				// Segment IDs are updated first and the segment count second, both on the same
				// message group.
				if (XMessage != null)
				{
					XMessage.UpdateSegmentIds();
					XMessage.UpdateSegmentCount();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Appends each present part's own text in envelope order and skips any null part. For
		/// example, with only the header and the group set, the result is the header text followed
		/// directly by the group text. No separator is added here, so any separators come from the
		/// parts' own ToString.
		/// </summary>
		public override string ToString()
		{
			string message = string.Empty;
			if (_interchangeControlHeader != null)
				message += _interchangeControlHeader.ToString();
			if (_functionalGroupHeader != null)
				message += _functionalGroupHeader.ToString();
			if (XMessage != null)
				message += XMessage.ToString();
			if (_functionalGroupTrailer != null)
				message += _functionalGroupTrailer.ToString();
			if (_interchangeControlTrailer != null)
				message += _interchangeControlTrailer.ToString();
			return message;
		}
		#endregion
	}
}
