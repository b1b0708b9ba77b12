/*
 * Builds the text of one SV3 segment from eleven values. These mix composites (procedure, oral
 * cavity designation, diagnosis pointer), nullable decimals, plain strings and codes. ToString
 * writes each in a fixed order after the SV3 identifier, with Settings.Data_Element_Separator
 * after each, then passes the string to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class SV3
    {
        #region Members
        private COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER _compositeMedicalProcedureIdentifier;
        /// <summary>
        /// Nullable so an unset amount leaves an empty element rather than writing 0.
        /// </summary>
        private decimal? _monetaryAmount;
        private string _facilityCodeValue;
        /// <summary>
        /// ORAL_CAVITY_DESIGNATION is written through its own ToString as a single element at
        /// position 4.
        /// </summary>
        private ORAL_CAVITY_DESIGNATION _oralCavityDesignation;
        private IDENTIFIER _prosthesisCrownOrInlayCode;
        private decimal? _quantity;
        /// <summary>
        /// Description is a free string written as stored; a null value leaves the seventh element
        /// empty.
        /// </summary>
        private string _description;
        private IDENTIFIER _copayStatusCode;
        private IDENTIFIER _providerAgreementCode;
        private IDENTIFIER _yesNoConditionOrResponseCode;
        private COMPOSITE_DIAGNOSIS_CODE_POINTER _compositeDiagnosisCodePointer;
        #endregion
        #region Properties
        public COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER CompositeMedicalProcedureIdentifier { get { return _compositeMedicalProcedureIdentifier; } set { _compositeMedicalProcedureIdentifier = value; } }
        public decimal? MonetaryAmount { get { return _monetaryAmount; } set { _monetaryAmount = value; } }
        public string FacilityCodeValue { get { return _facilityCodeValue; } set { _facilityCodeValue = value; } }
        public ORAL_CAVITY_DESIGNATION OralCavityDesignation { get { return _oralCavityDesignation; } set { _oralCavityDesignation = value; } }
        public IDENTIFIER ProsthesisCrownOrInlayCode { get { return _prosthesisCrownOrInlayCode; } set { _prosthesisCrownOrInlayCode = value; } }
        public decimal? Quantity { get { return _quantity; } set { _quantity = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public IDENTIFIER CopayStatusCode { get { return _copayStatusCode; } set { _copayStatusCode = value; } }
        public IDENTIFIER ProviderAgreementCode { get { return _providerAgreementCode; } set { _providerAgreementCode = value; } }
        public IDENTIFIER YesNoConditionOrResponseCode { get { return _yesNoConditionOrResponseCode; } set { _yesNoConditionOrResponseCode = value; } }
        public COMPOSITE_DIAGNOSIS_CODE_POINTER CompositeDiagnosisCodePointer { get { return _compositeDiagnosisCodePointer; } set { _compositeDiagnosisCodePointer = value; } }

        #endregion
        #region Methods
        /// <summary>
        /// Eleven elements plus the identifier's separator give twelve separators before
        /// termination. An unset field still writes its separator, so later elements keep their
        /// positions.
        /// </summary>
        public override string ToString()
        {
            // Example with '*' as the separator and only Description = D set: SV3 followed by
            // seven '*', then D, then five '*'.
            string strValue = "SV3" + Settings.Data_Element_Separator.ToString();
            if (_compositeMedicalProcedureIdentifier != null) strValue += _compositeMedicalProcedureIdentifier.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_monetaryAmount.HasValue) strValue += _monetaryAmount.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // FacilityCodeValue is appended without a null check; null concatenates as empty text.
            strValue += _facilityCodeValue + Settings.Data_Element_Separator.ToString();
            if (_oralCavityDesignation != null) strValue += _oralCavityDesignation.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_prosthesisCrownOrInlayCode != null) strValue += _prosthesisCrownOrInlayCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // Quantity uses decimal.ToString, so it follows the current culture's decimal mark and
            // keeps scale, e.g. 1.0m is written 1.0.
            if (_quantity.HasValue) strValue += _quantity.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            strValue += _description + Settings.Data_Element_Separator.ToString();
            if (_copayStatusCode != null) strValue += _copayStatusCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_providerAgreementCode != null) strValue += _providerAgreementCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_yesNoConditionOrResponseCode != null) strValue += _yesNoConditionOrResponseCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // The diagnosis pointer is the last element, so its separator ends the string before
            // Utils.TerminateSegment sees it.
            if (_compositeDiagnosisCodePointer != null) strValue += _compositeDiagnosisCodePointer.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();

            return Utils.TerminateSegment(strValue);
        }
        #endregion
    }
}
