using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// Builds the CR1 segment text with ten elements in declared order. An unset member becomes an
    /// empty element, so later ones keep their place.
    /// </summary>
    [Serializable]
    public class CR1
    {
        // Unit or Basis for Measurement Code. Code specifying the units in which a value is being expressed, or manner in which a measurement has been taken.
        private IDENTIFIER _unitOrBasisForMeasurementCode1;
        public IDENTIFIER UnitOrBasisForMeasurementCode1
        {
            get { return _unitOrBasisForMeasurementCode1; }
            set { _unitOrBasisForMeasurementCode1 = value; }
        }

        // Weight. Numeric value of weight.
        private decimal? _weight;
        public decimal? Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        // Ambulance Transport Code. Code indicating one mode of ambulance transport.
        private IDENTIFIER _ambulanceTransportCode;
        public IDENTIFIER AmbulanceTransportCode
        {
            get { return _ambulanceTransportCode; }
            set { _ambulanceTransportCode = value; }
        }

        // Ambulance Transport Reason Code. Code identifying the reason ambulance transport was required.
        private IDENTIFIER _ambulanceTransportReasonCode;
        public IDENTIFIER AmbulanceTransportReasonCode
        {
            get { return _ambulanceTransportReasonCode; }
            set { _ambulanceTransportReasonCode = value; }
        }

        // Unit or Basis for Measurement Code. Code specifying the units in which a value is being expressed, or manner in which a measurement has been taken.
        private IDENTIFIER _unitOrBasisForMeasurementCode2;
        public IDENTIFIER UnitOrBasisForMeasurementCode2
        {
            get { return _unitOrBasisForMeasurementCode2; }
            set { _unitOrBasisForMeasurementCode2 = value; }
        }

        // Quantity. Numeric value of quantity.
        private decimal? _quantity;
        public decimal? Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        // Address Information
        private string _addressInformation1;
        public string AddressInformation1
        {
            get { return _addressInformation1; }
            set { _addressInformation1 = value; }
        }

        // Address Information
        private string _addressInformation2;
        public string AddressInformation2
        {
            get { return _addressInformation2; }
            set { _addressInformation2 = value; }
        }

        // A free-form description to clarify the related data elements and their content.
        private string _description1;
        public string Description1
        {
            get { return _description1; }
            set { _description1 = value; }
        }

        // A free-form description to clarify the related data elements and their content.
        private string _description2;
        public string Description2
        {
            get { return _description2; }
            set { _description2 = value; }
        }
        
        public override string ToString()
        {
            // With every member null, the text passed to Utils.TerminateSegment is "CR1" followed
            // by eleven separators: one after the tag and one after each element.
            string aSegment = "CR1" + Settings.Data_Element_Separator;

            if (_unitOrBasisForMeasurementCode1 != null)    aSegment += _unitOrBasisForMeasurementCode1.ToString() + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // The nullable decimal is written with decimal.ToString() and no format, so its scale
            // is kept. For example, 72.50m is written as "72.50", and the current culture picks
            // the decimal mark.
            if (_weight != null)                            aSegment += ((decimal)_weight).ToString()             + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_ambulanceTransportCode != null)            aSegment += _ambulanceTransportCode.ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_ambulanceTransportReasonCode != null)      aSegment += _ambulanceTransportReasonCode.ToString()  + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_unitOrBasisForMeasurementCode2 != null)    aSegment += _unitOrBasisForMeasurementCode2.ToString() + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // Unit codes and numbers alternate: unit code 1 comes before Weight and unit code 2
            // before Quantity, which is the sixth element.
            if (_quantity != null)                          aSegment += ((decimal)_quantity).ToString()           + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            
            // String members need no null check. A null string concatenates as empty, giving the
            // same empty element as the IDENTIFIER branches. Values are written exactly as set.
            aSegment += _addressInformation1                                                                      + Settings.Data_Element_Separator;
            aSegment += _addressInformation2                                                                      + Settings.Data_Element_Separator;
            aSegment += _description1                                                                             + Settings.Data_Element_Separator;
            aSegment += _description2                                                                             + Settings.Data_Element_Separator;

            return Utils.TerminateSegment(aSegment);
        }
    }
}
