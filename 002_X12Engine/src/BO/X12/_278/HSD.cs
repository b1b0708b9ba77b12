/*
 * Builds the text of one HSD segment from eight optional values: three numbers held as nullable
 * decimals or a nullable int, and five codes held as IDENTIFIER objects. ToString writes them in a
 * fixed order after the HSD identifier, each followed by Settings.Data_Element_Separator. The
 * resulting string is passed to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class HSD
    {
        #region Members
        private IDENTIFIER _quantityQualifier;
        /// <summary>
        /// Nullable so that "not sent" differs from zero: a Quantity of 0 is written as 0, while
        /// null leaves the element empty.
        /// </summary>
        private decimal? _quantity;
        private IDENTIFIER _unitOrBasisForMeasurementCode;
        private decimal? _sampleSelectionModulus;
        private IDENTIFIER _timePeriodQualifier;
        private int? _numberOfPeriods;
        private IDENTIFIER _shipDeliveryOrCalendarPatternCode;
        private IDENTIFIER _shipDeliveryPatternTimeCode;
        #endregion
        #region Properties
        public IDENTIFIER QuantityQualifier { get { return _quantityQualifier; } set { _quantityQualifier = value; } }
        public decimal? Quantity { get { return _quantity; } set { _quantity = value; } }
        public IDENTIFIER UnitOrBasisForMeasurementCode { get { return _unitOrBasisForMeasurementCode; } set { _unitOrBasisForMeasurementCode = value; } }
        public decimal? SampleSelectionModulus { get { return _sampleSelectionModulus; } set { _sampleSelectionModulus = value; } }
        public IDENTIFIER TimePeriodQualifier { get { return _timePeriodQualifier; } set { _timePeriodQualifier = value; } }
        public int? NumberOfPeriods { get { return _numberOfPeriods; } set { _numberOfPeriods = value; } }
        public IDENTIFIER ShipDeliveryOrCalendarPatternCode { get { return _shipDeliveryOrCalendarPatternCode; } set { _shipDeliveryOrCalendarPatternCode = value; } }
        public IDENTIFIER ShipDeliveryPatternTimeCode { get { return _shipDeliveryPatternTimeCode; } set { _shipDeliveryPatternTimeCode = value; } }

        #endregion
        #region Methods
        /// <summary>
        /// Each of the eight elements adds exactly one separator, so the string holds nine before
        /// termination. Every element stays at a fixed position even when earlier ones are unset.
        /// </summary>
        public override string ToString()
        {
            string strValue = "HSD" + Settings.Data_Element_Separator.ToString();
            if (_quantityQualifier != null) strValue += _quantityQualifier.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // decimal.ToString() with no format follows the current culture and keeps the value's
            // scale. So 2.50m is written as 2.50, and under a culture that uses a comma for
            // decimals as 2,50.
            if (_quantity.HasValue) strValue += _quantity.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_unitOrBasisForMeasurementCode != null) strValue += _unitOrBasisForMeasurementCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_sampleSelectionModulus.HasValue) strValue += _sampleSelectionModulus.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_timePeriodQualifier != null) strValue += _timePeriodQualifier.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            // NumberOfPeriods is an int, so it is written as whole digits, e.g. 3, with no
            // fractional part.
            if (_numberOfPeriods.HasValue) strValue += _numberOfPeriods.Value.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_shipDeliveryOrCalendarPatternCode != null) strValue += _shipDeliveryOrCalendarPatternCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();
            if (_shipDeliveryPatternTimeCode != null) strValue += _shipDeliveryPatternTimeCode.ToString() + Settings.Data_Element_Separator.ToString();
            else strValue += Settings.Data_Element_Separator.ToString();

            return Utils.TerminateSegment(strValue);
        }
        #endregion
    }
}
