using System;

namespace X12Engine.BO.X12._278
{
    /// <summary>
    /// Builds the CR5 segment text with eighteen elements in declared order. Null members still
    /// produce an empty element, so a value's position depends only on where it sits in ToString.
    /// Marked Serializable, so private field names are part of the serialized form.
    /// </summary>
    [Serializable]
    public class CR5
    {
        // Certification Type Code. Code indicating whether initial or recertification.
        private IDENTIFIER _certificationTypeCode;
        public IDENTIFIER CertificationTypeCode
        {
            get { return _certificationTypeCode; }
            set { _certificationTypeCode = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity1;
        public decimal? Quantity1
        {
            get { return _quantity1; }
            set { _quantity1 = value; }
        }

        // Oxygen Equipment Type Code. Code indicating the type of oxygen or respiratory equipment.
        private IDENTIFIER _oxygenEquipmentTypeCode1;
        public IDENTIFIER OxygenEquipmentTypeCode1
        {
            get { return _oxygenEquipmentTypeCode1; }
            set { _oxygenEquipmentTypeCode1 = value; }
        }

        // Oxygen Equipment Type Code. Code indicating the type of oxygen or respiratory equipment.
        private IDENTIFIER _oxygenEquipmentTypeCode2;
        public IDENTIFIER OxygenEquipmentTypeCode2
        {
            get { return _oxygenEquipmentTypeCode2; }
            set { _oxygenEquipmentTypeCode2 = value; }
        }

        // A free-form description to clarify the related data elements and their content.
        private string _description1;
        public string Description1
        {
            get { return _description1; }
            set { _description1 = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity2;
        public decimal? Quantity2
        {
            get { return _quantity2; }
            set { _quantity2 = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity3;
        public decimal? Quantity3
        {
            get { return _quantity3; }
            set { _quantity3 = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity4;
        public decimal? Quantity4
        {
            get { return _quantity4; }
            set { _quantity4 = value; }
        }

        // A free-form description to clarify the related data elements and their content.
        private string _description2;
        public string Description2
        {
            get { return _description2; }
            set { _description2 = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity5;
        public decimal? Quantity5
        {
            get { return _quantity5; }
            set { _quantity5 = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity6;
        public decimal? Quantity6
        {
            get { return _quantity6; }
            set { _quantity6 = value; }
        }

        // Oxygen Test Condition Code. Code indicating in what condition the oxygen was tested.
        private IDENTIFIER _oxygenTestConditionCode1;
        public IDENTIFIER OxygenTestConditionCode1
        {
            get { return _oxygenTestConditionCode1; }
            set { _oxygenTestConditionCode1 = value; }
        }

        // Oxygen Test Condition Code. Code indicating in what condition the oxygen was tested.
        private IDENTIFIER _oxygenTestConditionCode2;
        public IDENTIFIER OxygenTestConditionCode2
        {
            get { return _oxygenTestConditionCode2; }
            set { _oxygenTestConditionCode2 = value; }
        }

        // Oxygen Test Condition Code. Code indicating in what condition the oxygen was tested.
        private IDENTIFIER _oxygenTestConditionCode3;
        public IDENTIFIER OxygenTestConditionCode3
        {
            get { return _oxygenTestConditionCode3; }
            set { _oxygenTestConditionCode3 = value; }
        }

        // Oxygen Test Condition Code. Code indicating in what condition the oxygen was tested.
        private IDENTIFIER _oxygenTestConditionCode4;
        public IDENTIFIER OxygenTestConditionCode4
        {
            get { return _oxygenTestConditionCode4; }
            set { _oxygenTestConditionCode4 = value; }
        }

        // Quantity. Numeric value of oxygen flow rate.
        private decimal? _quantity7;
        public decimal? Quantity7
        {
            get { return _quantity7; }
            set { _quantity7 = value; }
        }

        // Oxygen Delivery System Code. Code indicating the oxygen delivery system used. This data element is the key for when data elements CR507 and CR508 are used.
        private IDENTIFIER _oxygenDeliverySystemCode;
        /// <summary>
        /// Setting this does not set or clear Quantity3 or Quantity4. ToString writes all three
        /// independently.
        /// </summary>
        public IDENTIFIER OxygenDeliverySystemCode
        {
            get { return _oxygenDeliverySystemCode; }
            set { _oxygenDeliverySystemCode = value; }
        }

        // Oxygen Equipment Type Code. Code indicating the type of oxygen or respiratory equipment.
        private IDENTIFIER _oxygenEquipmentTypeCode3;
        public IDENTIFIER OxygenEquipmentTypeCode3
        {
            get { return _oxygenEquipmentTypeCode3; }
            set { _oxygenEquipmentTypeCode3 = value; }
        }
        
        public override string ToString()
        {
            // With every member null, the text passed to Utils.TerminateSegment is "CR5" followed
            // by nineteen separators.
            string aSegment = "CR5" + Settings.Data_Element_Separator;

            if (_certificationTypeCode != null)     aSegment += _certificationTypeCode.ToString()       + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // Every quantity goes through decimal.ToString() with no format, so scale survives.
            // For example, 2.50m is written as "2.50", and the decimal mark follows the current
            // culture.
            if (_quantity1 != null)                 aSegment += ((decimal)_quantity1).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_oxygenEquipmentTypeCode1 != null)  aSegment += _oxygenEquipmentTypeCode1.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_oxygenEquipmentTypeCode2 != null)  aSegment += _oxygenEquipmentTypeCode2.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            
            // Description1 is the fifth element, between the second equipment type code and
            // Quantity2. A null string concatenates as empty, so no null check is needed.
            aSegment += _description1                                                                   + Settings.Data_Element_Separator;

            // By position, Quantity2, Quantity3 and Quantity4 are CR506, CR507 and CR508, the
            // elements the OxygenDeliverySystemCode comment refers to. Reordering these lines
            // would detach them from that reference.
            if (_quantity2 != null)                 aSegment += ((decimal)_quantity2).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_quantity3 != null)                 aSegment += ((decimal)_quantity3).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_quantity4 != null)                 aSegment += ((decimal)_quantity4).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // Description2 is the ninth element, between Quantity4 and Quantity5.
            aSegment += _description2                                                                   + Settings.Data_Element_Separator;

            if (_quantity5 != null)                 aSegment += ((decimal)_quantity5).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_quantity6 != null)                 aSegment += ((decimal)_quantity6).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // The four test condition codes are the twelfth to fifteenth elements, after Quantity6
            // and before Quantity7.
            if (_oxygenTestConditionCode1 != null)  aSegment += _oxygenTestConditionCode1.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_oxygenTestConditionCode2 != null)  aSegment += _oxygenTestConditionCode2.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_oxygenTestConditionCode3 != null)  aSegment += _oxygenTestConditionCode3.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_oxygenTestConditionCode4 != null)  aSegment += _oxygenTestConditionCode4.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_quantity7 != null)                 aSegment += ((decimal)_quantity7).ToString()        + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // OxygenDeliverySystemCode is written as the seventeenth element, well after the CR507
            // and CR508 it keys. It is not checked against them here.
            if (_oxygenDeliverySystemCode != null)  aSegment += _oxygenDeliverySystemCode.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            // OxygenEquipmentTypeCode3 is last, as the eighteenth element. The other two equipment
            // type codes are the third and fourth.
            if (_oxygenEquipmentTypeCode3 != null)  aSegment += _oxygenEquipmentTypeCode3.ToString()    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            return Utils.TerminateSegment(aSegment);
        }
    }
}
