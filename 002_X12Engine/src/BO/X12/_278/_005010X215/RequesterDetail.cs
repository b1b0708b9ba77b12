/*
 * Holds one requester group: an HL level, an Other holder and a list of name entities. It
 * concatenates their text in that order. MessageGroup reads the name entities for vendor lookup,
 * strips their contact and provider data, and renumbers the level. Validation only checks that the
 * name list exists.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215
{
    [Serializable]
    public class RequesterDetail
    {
        private HL _requesterLevel;
        private DetailBase _other;
        private List<EntityBase> _requesterName;

        public HL RequesterLevel
        {
            get { return _requesterLevel; }
            set { _requesterLevel = value; }
        }

        public DetailBase Other
        {
            get { return _other; }
            set { _other = value; }
        }

        public List<EntityBase> RequesterName
        {
            get { return _requesterName; }
            set { _requesterName = value; }
        }

        /// <summary>
        /// Unlike PatientEventDetail, Other is written whole, right after the level; null parts are
        /// skipped.
        /// </summary>
        public override string ToString()
        {
            string rtn = string.Empty;

            if (_requesterLevel != null)
                rtn += _requesterLevel.ToString();
            if (_other != null)
                rtn += _other.ToString();
            if (_requesterName != null)
            {
                foreach (EntityBase entityBase in _requesterName)
                {
                    rtn += entityBase.ToString();
                }
            }
            return rtn;
        }
    }
}
