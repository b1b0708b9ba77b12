/*
 * Models a UM segment of ten elements: eight coded IDENTIFIER values, a service location composite
 * and a related causes composite. Clone builds a copy that shares none of the IDENTIFIER or
 * composite objects with the original, so the copy can be edited without touching it. ToString
 * writes the ten elements in a fixed order and lets Utils.TerminateSegment trim empty trailing
 * positions. The field order below matches the output order.
 */
using System;
using X12Engine.BLL.X12._278;
using X12Engine;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class UM
    {

        private IDENTIFIER _requestCategoryCode;
        private IDENTIFIER _certificationTypeCode;
        private IDENTIFIER _serviceTypeCode;
        /// <summary>
        /// This composite is written as one data element. Any component separators inside it come
        /// from its own ToString, not from this class.
        /// </summary>
        private HEALTH_CARE_SERVICE_LOCATION_INFORMATION _healthCareServiceLocationInformation;
        private RELATED_CAUSES_INFORMATION _relatedCausesInformation;
        private IDENTIFIER _levelOfServiceCode;
        private IDENTIFIER _currentHealthConditionCode;
        private IDENTIFIER _prognosisCode;
        private IDENTIFIER _releaseOfInformationCode;
        private IDENTIFIER _delayReasonCode;
        public IDENTIFIER RequestCategoryCode
        {
            get { return _requestCategoryCode; }
            set { _requestCategoryCode = value; }
        }
        public IDENTIFIER CertificationTypeCode
        {
            get { return _certificationTypeCode; }
            set { _certificationTypeCode = value; }
        }
        public IDENTIFIER ServiceTypeCode
        {
            get { return _serviceTypeCode; }
            set { _serviceTypeCode = value; }
        }
        public HEALTH_CARE_SERVICE_LOCATION_INFORMATION HealthCareServiceLocationInformation
        {
            get { return _healthCareServiceLocationInformation; }
            set { _healthCareServiceLocationInformation = value; }
        }
        public RELATED_CAUSES_INFORMATION RelatedCausesInformation
        {
            get { return _relatedCausesInformation; }
            set { _relatedCausesInformation = value; }
        }
        public IDENTIFIER LevelOfServiceCode
        {
            get { return _levelOfServiceCode; }
            set { _levelOfServiceCode = value; }
        }
        public IDENTIFIER CurrentHealthConditionCode
        {
            get { return _currentHealthConditionCode; }
            set { _currentHealthConditionCode = value; }
        }
        public IDENTIFIER PrognosisCode
        {
            get { return _prognosisCode; }
            set { _prognosisCode = value; }
        }
        public IDENTIFIER ReleaseOfInformationCode
        {
            get { return _releaseOfInformationCode; }
            set { _releaseOfInformationCode = value; }
        }
        public IDENTIFIER DelayReasonCode
        {
            get { return _delayReasonCode; }
            set { _delayReasonCode = value; }
        }
        public UM()
        {
        }

        /// <summary>
        /// Every IDENTIFIER that is set is rebuilt from its Code alone, and every null field stays
        /// null, so a change made on the clone never reaches the original.
        /// </summary>
        public UM Clone()
        {
            UM um = new UM();
            // Copying the Code into a fresh IDENTIFIER, instead of assigning the field, is what
            // makes the two objects independent.
            if (_requestCategoryCode != null) um.RequestCategoryCode = new IDENTIFIER(_requestCategoryCode.Code);
            if (_certificationTypeCode != null) um.CertificationTypeCode = new IDENTIFIER(_certificationTypeCode.Code);
            if (_serviceTypeCode != null) um.ServiceTypeCode = new IDENTIFIER(_serviceTypeCode.Code);
            if (_healthCareServiceLocationInformation != null)
            {
                // The facility qualifier can be null even when the composite is set. It is copied
                // only when present and is otherwise passed to the constructor as null.
                IDENTIFIER codeQualifier = null;
                if (_healthCareServiceLocationInformation.FacilityCodeQualifier != null) codeQualifier = new IDENTIFIER(_healthCareServiceLocationInformation.FacilityCodeQualifier.Code);
                // Only FacilityCodeValue and FacilityCodeQualifier are carried over, through the
                // composite's two-argument constructor.
                um.HealthCareServiceLocationInformation = new HEALTH_CARE_SERVICE_LOCATION_INFORMATION(_healthCareServiceLocationInformation.FacilityCodeValue, codeQualifier);
            }
            // The related causes composite is rebuilt from its Value alone.
            if (_relatedCausesInformation != null) um.RelatedCausesInformation = new RELATED_CAUSES_INFORMATION(_relatedCausesInformation.Value);
            if (_levelOfServiceCode != null) um.LevelOfServiceCode = new IDENTIFIER(_levelOfServiceCode.Code);
            if (_currentHealthConditionCode != null) um.CurrentHealthConditionCode = new IDENTIFIER(_currentHealthConditionCode.Code);
            if (_prognosisCode != null) um.PrognosisCode = new IDENTIFIER(_prognosisCode.Code);
            if (_releaseOfInformationCode != null) um.ReleaseOfInformationCode = new IDENTIFIER(_releaseOfInformationCode.Code);
            if (_delayReasonCode != null) um.DelayReasonCode = new IDENTIFIER(_delayReasonCode.Code);

            return um;
        }
        public override String ToString()
        {
            // Each unset element still adds a separator, so positions stay fixed. Take
            // RequestCategoryCode rendering as A and ServiceTypeCode as S, with nothing else set:
            // buff ends as "UM*A**S********" and the result is "UM*A**S~".
            string buff = "UM" + Settings.Data_Element_Separator;
            if (_requestCategoryCode != null)
                buff += _requestCategoryCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_certificationTypeCode != null)
                buff += _certificationTypeCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_serviceTypeCode != null)
                buff += _serviceTypeCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            // Composites follow the same null rule as the coded elements and write an empty
            // position when unset.
            if (_healthCareServiceLocationInformation != null)
                buff += _healthCareServiceLocationInformation.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_relatedCausesInformation != null)
                buff += _relatedCausesInformation.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_levelOfServiceCode != null)
                buff += _levelOfServiceCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_currentHealthConditionCode != null)
                buff += _currentHealthConditionCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_prognosisCode != null)
                buff += _prognosisCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_releaseOfInformationCode != null)
                buff += _releaseOfInformationCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            if (_delayReasonCode != null)
                buff += _delayReasonCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            // Setting only a late element such as DelayReasonCode keeps all nine empty positions
            // before it, since TerminateSegment trims only trailing separators.
            return Utils.TerminateSegment(buff);
        }
    }
}
