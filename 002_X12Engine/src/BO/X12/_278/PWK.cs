/*
 * Holds the elements of one PWK paperwork segment and writes them as segment text after "PWK", in
 * fixed order with one separator after each. Code elements, the copies count and the composite of
 * indicated actions are each written empty when unset, and text elements are written as given; the
 * finished buffer goes to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // PWK: Additional patient or service information (paperwork).
    [Serializable]
    public class PWK
    {
        private IDENTIFIER _reportTypeCode;
        private IDENTIFIER _reportTransmissionCode;
        /// <summary>
        /// Nullable so that "no copies count given" can be told apart from a count of zero.
        /// </summary>
        private int? _reportCopiesNeeded;
        private IDENTIFIER _entityIdentifierCode;
        private IDENTIFIER _identificationCodeQualifier;
        private string _identificationCode;
        private string _description;
        /// <summary>
        /// A composite element whose own ToString supplies all of its components in one element
        /// position.
        /// </summary>
        private ACTIONS_INDICATED _actionsIndicated;
        private IDENTIFIER _requestCategoryCode;
        public IDENTIFIER ReportTypeCode { get { return _reportTypeCode; } set { _reportTypeCode = value; } }
        public IDENTIFIER ReportTransmissionCode { get { return _reportTransmissionCode; } set { _reportTransmissionCode = value; } }
        public int? ReportCopiesNeeded { get { return _reportCopiesNeeded; } set { _reportCopiesNeeded = value; } }
        public IDENTIFIER EntityIdentifierCode { get { return _entityIdentifierCode; } set { _entityIdentifierCode = value; } }
        public IDENTIFIER IdentificationCodeQualifier { get { return _identificationCodeQualifier; } set { _identificationCodeQualifier = value; } }
        public string IdentificationCode { get { return _identificationCode; } set { _identificationCode = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        public ACTIONS_INDICATED ActionsIndicated { get { return _actionsIndicated; } set { _actionsIndicated = value; } }
        public IDENTIFIER RequestCategoryCode { get { return _requestCategoryCode; } set { _requestCategoryCode = value; } }
        public PWK()
        {
        }
        public override String ToString()
        {
            string buff = "PWK" + Settings.Data_Element_Separator;
            if (_reportTypeCode != null) buff += _reportTypeCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_reportTransmissionCode != null) buff += _reportTransmissionCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // A null count writes an empty element, while a count of 0 writes "0"; with "*" as
            // separator a count of 2 adds "2*".
            if (_reportCopiesNeeded.HasValue) buff += _reportCopiesNeeded.Value.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_entityIdentifierCode != null) buff += _entityIdentifierCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_identificationCodeQualifier != null) buff += _identificationCodeQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _identificationCode + Settings.Data_Element_Separator;
            buff += _description + Settings.Data_Element_Separator;
            // Checked for null like the IDENTIFIER fields, since calling ToString on a null
            // composite would throw.
            if (_actionsIndicated != null) buff += _actionsIndicated.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_requestCategoryCode != null) buff += _requestCategoryCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Nine elements are always written, so the buffer ends with a separator when it is
            // handed to Utils.TerminateSegment.
            return Utils.TerminateSegment(buff);
        }
    }
}
