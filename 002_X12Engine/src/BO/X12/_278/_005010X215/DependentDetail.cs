/*
 * Holds one dependent group of a transaction set: an HL level, trace numbers, an Other holder and
 * the dependent's name entity. It rebuilds its text by concatenating these parts. MessageGroup
 * uses it in three ways. It checks DependentName in validation. It prefers DependentName over
 * subscribers when picking the patient. It renumbers DependentLevel.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215
{
    [Serializable]
    public class DependentDetail
    {
        private HL _dependentLevel;
        private List<TRN> _dependentTraceNumber;
        private DetailBase _other;
        private EntityBase _dependentName;

        public HL DependentLevel
        {
            get { return _dependentLevel; }
            set { _dependentLevel = value; }
        }

        public List<TRN> DependentTraceNumber
        {
            get { return _dependentTraceNumber; }
            set { _dependentTraceNumber = value; }
        }

        public DetailBase Other
        {
            get { return _other; }
            set { _other = value; }
        }

        public EntityBase DependentName
        {
            get { return _dependentName; }
            set { _dependentName = value; }
        }

        /// <summary>
        /// Appends each non-null part in a fixed order: the level, every trace number in list
        /// order, Other, then the name. If every part is null, the result is an empty string.
        /// </summary>
        public override string ToString()
        {
            string rtn = string.Empty;

            if (_dependentLevel != null)
                rtn += _dependentLevel.ToString();
            if (_dependentTraceNumber != null)
            { 
                foreach (TRN trn in _dependentTraceNumber)
                {
                    rtn += trn.ToString();
                }
            }
            if (_other != null)
                rtn += _other.ToString();
            if (_dependentName != null)
                rtn += _dependentName.ToString();

            return rtn;
        }
    }
}
