namespace X12Engine.BO.X12._278._005010X217
{
	using System;
	using System.Collections.Generic;
	/// <summary>
	/// Holds the requester level. ToString writes HL, then Other in full, then each requester name,
	/// and the AAA entries last. PatientEventDetail places AAA right after TRN instead.
	/// </summary>
	[Serializable]
	public class RequesterDetail
	{
		// Specifies the hierarchical level of the requester.
		private HL _requesterLevel;
		// Specifies all of the data elements that are unique to the benefit information.
		private DetailBase _other;
		// Identifies parties associated with the this transaction along with their production or contract information.
		private List<EntityBase> _requesterName;
		// Specifies the reject reasons for validation errors in the 278 request.
		private List<AAA> _requestValidation;

		public RequesterDetail()
		{
		}

		public HL RequesterLevel
		{
			get
			{
				return this._requesterLevel;
			}
			set
			{
				this._requesterLevel = value;
			}
		}

		public List<AAA> RequestValidation
		{
			get
			{
				return this._requestValidation;
			}
			set
			{
				this._requestValidation = value;
			}
		}

		public DetailBase Other
		{
			get
			{
				return this._other;
			}
			set
			{
				this._other = value;
			}
		}

		public List<EntityBase> RequesterName
		{
			get
			{
				return this._requesterName;
			}
			set
			{
				this._requesterName = value;
			}
		}

		public override string ToString()
		{
			string sSegment = string.Empty;

			if (this._requesterLevel != null)
				sSegment += this._requesterLevel.ToString();

			// Other is appended in one piece here, not split by segment ID through CheckSegment.
			if (this._other != null)
				sSegment += this._other.ToString();

			if (this._requesterName != null)
			{
				foreach (EntityBase entity in this._requesterName)
				{
					sSegment += entity.ToString();
				}
			}

			if (this._requestValidation != null)
			{
				foreach (AAA aaa in this._requestValidation)
				{
					sSegment += aaa.ToString();
				}
			}

			return sSegment;
		}
	}
}
