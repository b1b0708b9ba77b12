namespace X12Engine.BO.X12._278._005010X217
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Holds the UMO level. Output is HL, then what Other adds for TRN, then the full rendering of
	/// Other, then the UMO name, and the AAA entries last.
	/// </summary>
	[Serializable]
	public class UmoDetail
	{
		// Specifies the hierarchical level of the utilization management organization.
		private HL _uMOLevel;
		// Specifies the reject reasons for validation errors in the 278 request.
		private List<AAA> _requestValidation;
		// Specifies all of the data elements that are unique to the benefit information.
		private DetailBase _other;
		// Identifies the utilization management organization providing the health care services review.
		private EntityBase _uMOName;

		public UmoDetail()
		{
		}

		public HL UMOLevel
		{
			get
			{
				return this._uMOLevel;
			}
			set
			{
				this._uMOLevel = value;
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

		public EntityBase UMOName
		{
			get
			{
				return this._uMOName;
			}
			set
			{
				this._uMOName = value;
			}
		}

		public override string ToString()
		{
			string sSegment = string.Empty;

			if (this._uMOLevel != null)
				sSegment += this._uMOLevel.ToString();

			// The string is passed by ref so CheckSegment can replace it. This call runs before
			// Other's full ToString is appended, keeping its TRN contribution directly after HL.
			if (this._other != null)
				this._other.CheckSegment("TRN", ref sSegment);

			if (this._other != null)
				sSegment += this._other.ToString();

			if (this._uMOName != null)
				sSegment += this._uMOName.ToString();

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
