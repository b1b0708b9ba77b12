/*
 * Holds one dependent HL loop: the HL level, an optional other-detail block, the dependent's name
 * entity and any AAA request-validation segments. ToString writes them in that order, with the AAA
 * segments last, and skips any part that is null.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X217
{
	[Serializable]
	public class DependentDetail
	{
		HL _dependentLevel;
		public HL DependentLevel
		{
			get { return _dependentLevel; }
			set { _dependentLevel = value; }
		}

		List<AAA> _requestValidation;
		public List<AAA> RequestValidation
		{
			get { return _requestValidation; }
			set { _requestValidation = value; }
		}

		DetailBase _other;
		public DetailBase Other
		{
			get { return _other; }
			set { _other = value; }
		}

		EntityBase _dependentName;
		public EntityBase DependentName
		{
			get { return _dependentName; }
			set { _dependentName = value; }
		}

		public override string ToString()
		{
			string Text = string.Empty;

			if (_dependentLevel != null) Text += _dependentLevel.ToString();
			if (_other != null) Text += _other.ToString();
			if (_dependentName != null) Text += _dependentName.ToString();

			if (_requestValidation != null)
			{
				foreach (AAA _aaa in _requestValidation)
				{
					Text += _aaa.ToString();
				}
			}

			return Text;
		}
	}
}
