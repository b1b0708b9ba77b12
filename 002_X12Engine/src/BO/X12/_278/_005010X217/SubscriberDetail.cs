namespace X12Engine.BO.X12._278._005010X217
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Holds the subscriber level. ToString writes HL, then Other in full, then the single
	/// subscriber name, and the AAA entries last. Unlike RequesterDetail, the name here is one
	/// entity, not a list.
	/// </summary>
	[Serializable]
	public class SubscriberDetail
	{
		// Specifies the hierarchical level of the subscriber.
		private HL _subscriberLevel;
		// Specifies all of the data elements that are unique to the benefit information.
		private DetailBase _other;
		// Identifies who is covered under the insurance policy, the patient, the insured, or the authorized representative acting on their behalf.
		private EntityBase _subscriberName;
		// Specifies the reject reasons for validation errors in the 278 request.
		private List<AAA> _requestValidation;

		public SubscriberDetail()
		{
		}

		public HL SubscriberLevel
		{
			set { this._subscriberLevel = value; }
			get { return this._subscriberLevel; }
		}

		public List<AAA> RequestValidation
		{
			set { this._requestValidation = value; }
			get { return this._requestValidation; }
		}

		public DetailBase Other
		{
			set { this._other = value; }
			get { return this._other; }
		}

		public EntityBase SubscriberName
		{
			set { this._subscriberName = value; }
			get { return this._subscriberName; }
		}

		public override string ToString()
		{
			string sSegment = string.Empty;
			
			if (this._subscriberLevel != null)
				sSegment += this._subscriberLevel.ToString();
			
			// Other is appended whole, between HL and the subscriber name, not split by segment
			// ID.
			if (this._other != null)
				sSegment += this._other.ToString();

			if (this._subscriberName != null)
				sSegment += this._subscriberName.ToString();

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
