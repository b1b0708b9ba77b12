/*
 * Builds the text of one SV2 segment from ten values: a plain-string product/service id, a
 * procedure composite, four nullable decimals and four IDENTIFIER codes. ToString writes them in
 * declaration order after the SV2 identifier, each followed by Settings.Data_Element_Separator. It
 * returns what Utils.TerminateSegment makes of that string.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class SV2
    {
        #region Members
        /// <summary>
        /// The only plain string element, written first and appended without a null check; null
        /// gives an empty first element.
        /// </summary>
        private string _productServiceId;
        private COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER _compositeMedicalProcedureIdentifier;
        private decimal? _monetaryAmount1;
        private IDENTIFIER _unitOrBasisForMeasurementCode;
        private decimal? _quantity;
        /// <summary>
        /// UnitRate and MonetaryAmount2 are both nullable decimals at adjacent positions 6 and 7.
        /// Nothing distinguishes them but the property used, so a value set on the wrong one lands
        /// in the wrong element.
        /// </summary>
        private decimal? _unitRate;
        private decimal? _monetaryAmount2;
        private IDENTIFIER _yesNoConditionOrResponseCode;
        private IDENTIFIER _nursingHomeResidentialStatusCode;
        private IDENTIFIER _levelOfCareCode;
        #endregion
        #region Properties
        public string ProductServiceId { get { return _productServiceId; } set { _productServiceId = value; } }
        public COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER CompositeMedicalProcedureIdentifier { get { return _compositeMedicalProcedureIdentifier; } set { _compositeMedicalProcedureIdentifier = value; } }
        public decimal? MonetaryAmount1 { get { return _monetaryAmount1; } set { _monetaryAmount1 = value; } }
        public IDENTIFIER UnitOrBasisForMeasurementCode { get { return _unitOrBasisForMeasurementCode; } set { _unitOrBasisForMeasurementCode = value; } }
        public decimal? Quantity { get { return _quantity; } set { _quantity = value; } }
        public decimal? UnitRate { get { return _unitRate; } set { _unitRate = value; } }
        public decimal? MonetaryAmount2 { get { return _monetaryAmount2; } set { _monetaryAmount2 = value; } }
        public IDENTIFIER YesNoConditionOrResponseCode { get { return _yesNoConditionOrResponseCode; } set { _yesNoConditionOrResponseCode = value; } }
        public IDENTIFIER NursingHomeResidentialStatusCode { get { return _nursingHomeResidentialStatusCode; } set { _nursingHomeResidentialStatusCode = value; } }
        public IDENTIFIER LevelOfCareCode { get { return _levelOfCareCode; } set { _levelOfCareCode = value; } }

        #endregion
        #region Methods
        /// <summary>
        /// Ten elements each add one separator, giving eleven before termination. Example with '*'
        /// and a '.' decimal culture, and only ProductServiceId = A and UnitRate = 1.5m set:
        /// SV2*A*****1.5* followed by four more '*'.
        /// </summary>
        public override string ToString()
        {
            string strValue = "SV2" + Settings.Data_Element_Separator.ToString();
            // Concatenation turns a null ProductServiceId into empty text, matching how the null
            // checks below leave other elements empty.
            strValue += _productServiceId + Settings.Data_Element_Separator.ToString();
            if (_compositeMedicalProcedureIdentifier != null) strValue += _compositeMedicalProcedureIdentifier.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_monetaryAmount1.HasValue) strValue += _monetaryAmount1.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_unitOrBasisForMeasurementCode != null) strValue += _unitOrBasisForMeasurementCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_quantity.HasValue) strValue += _quantity.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // Decimal values use culture-sensitive ToString and keep their scale, so 12.0m is
            // written 12.0, not 12.
            if (_unitRate.HasValue) strValue += _unitRate.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_monetaryAmount2.HasValue) strValue += _monetaryAmount2.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_yesNoConditionOrResponseCode != null) strValue += _yesNoConditionOrResponseCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_nursingHomeResidentialStatusCode != null) strValue += _nursingHomeResidentialStatusCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_levelOfCareCode != null) strValue += _levelOfCareCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();

            // Returns the terminated form; the trailing separators are left to
            // Utils.TerminateSegment.
            return Utils.TerminateSegment(strValue);
        }
        #endregion
    }
}
