/*
 * Builds the text of one SV1 segment from twenty-one fields: composites, codes, nullable amounts
 * and quantities, and three plain strings. ToString writes every field in a fixed order after the
 * SV1 identifier, appending Settings.Data_Element_Separator after each. The whole string is then
 * handed to Utils.TerminateSegment. The order of the appends in that method, not the order of the
 * declarations, fixes each element's position.
 */
using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// Marked serializable so instances can go through .NET runtime serialization, which stores the
    /// private fields below by name.
    /// </summary>
    [Serializable]
    public class SV1
    {
        #region Members
        private COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER _compositeMedicalProcedureIdentifier;
        /// <summary>
        /// The three monetary amounts are separate nullable decimals at different element
        /// positions, so they are not interchangeable. They sit after the unit code's predecessor
        /// (position 2), after the diagnosis pointer (position 8) and after the postal code
        /// (position 19).
        /// </summary>
        private decimal? _monetaryAmount1;
        private IDENTIFIER _unitOrBasisForMeasurementCode;
        private decimal? _quantity;
        /// <summary>
        /// Plain strings, unlike the IDENTIFIER fields, are written as given. A null string
        /// concatenates as empty text, so null and an empty string give the same output.
        /// </summary>
        private string _facilityCodeValue;
        private IDENTIFIER _serviceTypeCode;
        /// <summary>
        /// Composite fields are written through their own ToString; this class adds no component
        /// separators of its own.
        /// </summary>
        private COMPOSITE_DIAGNOSIS_CODE_POINTER _compositeDiagnosisCodePointer;
        private decimal? _monetaryAmount2;
        private IDENTIFIER _yesNoConditionOrResponseCode1;
        private IDENTIFIER _multipleProcedureCode;
        private IDENTIFIER _yesNoConditionOrResponseCode2;
        private IDENTIFIER _yesNoConditionOrResponseCode3;
        private IDENTIFIER _reviewCode;
        private string _nationalOrLocalAssignedReviewValue;
        private IDENTIFIER _copayStatusCode;
        private IDENTIFIER _healthCareProfessionalShortageAreaCode;
        private string _referenceIdentification;
        private IDENTIFIER _postalCode;
        private decimal? _monetaryAmount3;
        private IDENTIFIER _levelOfCareCode;
        private IDENTIFIER _providerAgreementCode;
        #endregion
        #region Properties
        public COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER CompositeMedicalProcedureIdentifier { get { return _compositeMedicalProcedureIdentifier; } set { _compositeMedicalProcedureIdentifier = value; } }
        public decimal? MonetaryAmount1 { get { return _monetaryAmount1; } set { _monetaryAmount1 = value; } }
        public IDENTIFIER UnitOrBasisForMeasurementCode { get { return _unitOrBasisForMeasurementCode; } set { _unitOrBasisForMeasurementCode = value; } }
        public decimal? Quantity { get { return _quantity; } set { _quantity = value; } }
        public string FacilityCodeValue { get { return _facilityCodeValue; } set { _facilityCodeValue = value; } }
        public IDENTIFIER ServiceTypeCode { get { return _serviceTypeCode; } set { _serviceTypeCode = value; } }
        public COMPOSITE_DIAGNOSIS_CODE_POINTER CompositeDiagnosisCodePointer { get { return _compositeDiagnosisCodePointer; } set { _compositeDiagnosisCodePointer = value; } }
        public decimal? MonetaryAmount2 { get { return _monetaryAmount2; } set { _monetaryAmount2 = value; } }
        public IDENTIFIER YesNoConditionOrResponseCode1 { get { return _yesNoConditionOrResponseCode1; } set { _yesNoConditionOrResponseCode1 = value; } }
        public IDENTIFIER MultipleProcedureCode { get { return _multipleProcedureCode; } set { _multipleProcedureCode = value; } }
        public IDENTIFIER YesNoConditionOrResponseCode2 { get { return _yesNoConditionOrResponseCode2; } set { _yesNoConditionOrResponseCode2 = value; } }
        public IDENTIFIER YesNoConditionOrResponseCode3 { get { return _yesNoConditionOrResponseCode3; } set { _yesNoConditionOrResponseCode3 = value; } }
        public IDENTIFIER ReviewCode { get { return _reviewCode; } set { _reviewCode = value; } }
        public string NationalOrLocalAssignedReviewValue { get { return _nationalOrLocalAssignedReviewValue; } set { _nationalOrLocalAssignedReviewValue = value; } }
        public IDENTIFIER CopayStatusCode { get { return _copayStatusCode; } set { _copayStatusCode = value; } }
        public IDENTIFIER HealthCareProfessionalShortageAreaCode { get { return _healthCareProfessionalShortageAreaCode; } set { _healthCareProfessionalShortageAreaCode = value; } }
        public string ReferenceIdentification { get { return _referenceIdentification; } set { _referenceIdentification = value; } }
        public IDENTIFIER PostalCode { get { return _postalCode; } set { _postalCode = value; } }
        public decimal? MonetaryAmount3 { get { return _monetaryAmount3; } set { _monetaryAmount3 = value; } }
        public IDENTIFIER LevelOfCareCode { get { return _levelOfCareCode; } set { _levelOfCareCode = value; } }
        public IDENTIFIER ProviderAgreementCode { get { return _providerAgreementCode; } set { _providerAgreementCode = value; } }

        #endregion
        #region Methods
        /// <summary>
        /// Twenty-one elements each add one separator, so before termination the string has
        /// twenty-two: one after SV1 and one per element, whether set or not.
        /// </summary>
        public override string ToString()
        {
            // Example with '*' as the separator and only the procedure composite (text P) and
            // Quantity 2 set: SV1*P***2* followed by seventeen more '*', one for each of elements
            // 5 to 21.
            string strValue = "SV1" + Settings.Data_Element_Separator.ToString();
            if (_compositeMedicalProcedureIdentifier != null) strValue += _compositeMedicalProcedureIdentifier.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // Amount example: MonetaryAmount1 = 150.00m writes 150.00, because decimal keeps its
            // scale. The current culture decides the decimal mark, so output can differ between
            // machines with different culture settings.
            if (_monetaryAmount1.HasValue) strValue += _monetaryAmount1.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_unitOrBasisForMeasurementCode != null) strValue += _unitOrBasisForMeasurementCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_quantity.HasValue) strValue += _quantity.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // No null check here: string concatenation treats a null FacilityCodeValue as empty,
            // which yields the same empty element as an unset IDENTIFIER.
            strValue += _facilityCodeValue + Settings.Data_Element_Separator.ToString();
            if (_serviceTypeCode != null) strValue += _serviceTypeCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_compositeDiagnosisCodePointer != null) strValue += _compositeDiagnosisCodePointer.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_monetaryAmount2.HasValue) strValue += _monetaryAmount2.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_yesNoConditionOrResponseCode1 != null) strValue += _yesNoConditionOrResponseCode1.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_multipleProcedureCode != null) strValue += _multipleProcedureCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_yesNoConditionOrResponseCode2 != null) strValue += _yesNoConditionOrResponseCode2.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_yesNoConditionOrResponseCode3 != null) strValue += _yesNoConditionOrResponseCode3.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_reviewCode != null) strValue += _reviewCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // Same direct append as FacilityCodeValue; whatever text is stored is placed between
            // the separators unchanged.
            strValue += _nationalOrLocalAssignedReviewValue + Settings.Data_Element_Separator.ToString();
            if (_copayStatusCode != null) strValue += _copayStatusCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_healthCareProfessionalShortageAreaCode != null) strValue += _healthCareProfessionalShortageAreaCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // ReferenceIdentification is appended the same way, so its text is not checked or
            // altered before it lands at position 17.
            strValue += _referenceIdentification + Settings.Data_Element_Separator.ToString();
            if (_postalCode != null) strValue += _postalCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // MonetaryAmount3 is the nineteenth element, after PostalCode. Moving this block would
            // shift LevelOfCareCode and ProviderAgreementCode to different positions.
            if (_monetaryAmount3.HasValue) strValue += _monetaryAmount3.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_levelOfCareCode != null) strValue += _levelOfCareCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_providerAgreementCode != null) strValue += _providerAgreementCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();

            // The trailing separators, including the one after ProviderAgreementCode, are left for
            // Utils.TerminateSegment, which decides the final text.
            return Utils.TerminateSegment(strValue);
        }
        #endregion
    }
}
