/*
 * Models the dependent level of the message: a hierarchical level, trace numbers, an extra detail,
 * the dependent's name and request validations, which ToString turns back into segment text. Parts
 * are appended in a fixed order, with the level first and the name last. Any part left null is
 * skipped rather than causing a failure.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278.XModel
{
    [Serializable]
    public class DependentDetail
    {
        #region members
        private HL _dependentLevel;//HL
        private List<TRN> _dependentTraceNumber;//TRN
        /// <summary>
        /// Starts as an empty list, unlike the trace numbers, so validations can be added without
        /// setup. ToString reads it only when a name is present.
        /// </summary>
        private List<AAA> _requestValidation = new List<AAA>();//AAA
        private DetailBase _other; //REF
        private EntityBase _dependentName;//NM1
        #endregion members
        #region constructor
        public DependentDetail()
        {
        }
        #endregion constructor
        #region properties
        public List<TRN> DependentTraceNumber
        {
            get
            {
                return _dependentTraceNumber;
            }
            set
            {
                _dependentTraceNumber = value;
            }

        }
        public HL DependentLevel
        {
            get
            {
                return _dependentLevel;
            }
            set
            {
                _dependentLevel = value;
            }
        }
        public List<AAA> RequestValidation
        {
            get
            {
                return _requestValidation;
            }
            set
            {
                _requestValidation = value;
            }
        }
        public DetailBase Other
        {
            get
            {
                return _other;
            }
            set
            {
                _other = value;
            }

        }
        public EntityBase DependentName
        {
            get
            {
                return _dependentName;
            }
            set
            {
                _dependentName = value;
            }

        }
        #endregion properties
        #region methods
        public override String ToString()
        {
            String returnString = String.Empty;
            if (_dependentLevel != null)
                returnString += _dependentLevel.ToString();
            // Trace numbers default to null, so this check is needed; an empty list adds nothing.
            if (_dependentTraceNumber != null)
            {
                foreach (var item in _dependentTraceNumber)
                {
                    returnString += item.ToString();
                }
            }
            if (_other != null)
                returnString += _other.ToString();
            if (_dependentName != null)
            {
                // Validations are not written on their own: they are passed to the name's
                // EntityString with the "HL4" tag. When DependentName is null, none of them reach
                // the output.
                returnString += _dependentName.EntityString("HL4", _requestValidation);
            }
            return returnString;
        }
        #endregion methods
    }
}
