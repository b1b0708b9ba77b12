/*
 * Holds the elements of one PRV provider segment and writes them as segment text after "PRV", in
 * fixed order with one separator after each. Unset elements are written empty so the later ones
 * keep their positions, and the result is passed to Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // PRV: Provider information.
    [Serializable]
    public class PRV
    {
        private IDENTIFIER _providerCode;
        private IDENTIFIER _referenceIdentificationQualifier;
        private string _referenceIdentification;
        private IDENTIFIER _stateOrProvinceCode;
        /// <summary>
        /// A composite element: its own ToString supplies the whole value, including any internal
        /// component separators, and it is written into a single element position.
        /// </summary>
        private PROVIDER_SPECIALTY_INFORMATION _providerSpecialtyInformation;
        private IDENTIFIER _providerOrganizationCode;
        public IDENTIFIER ProviderCode { get { return _providerCode; } set { _providerCode = value; } }
        public IDENTIFIER ReferenceIdentificationQualifier { get { return _referenceIdentificationQualifier; } set { _referenceIdentificationQualifier = value; } }
        public string ReferenceIdentification { get { return _referenceIdentification; } set { _referenceIdentification = value; } }
        public IDENTIFIER StateOrProvinceCode { get { return _stateOrProvinceCode; } set { _stateOrProvinceCode = value; } }
        public PROVIDER_SPECIALTY_INFORMATION ProviderSpecialtyInformation { get { return _providerSpecialtyInformation; } set { _providerSpecialtyInformation = value; } }
        public IDENTIFIER ProviderOrganizationCode { get { return _providerOrganizationCode; } set { _providerOrganizationCode = value; } }
        public PRV()
        {
        }
        public override String ToString()
        {
            string buff = "PRV" + Settings.Data_Element_Separator;
            if (_providerCode != null) buff += _providerCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_referenceIdentificationQualifier != null) buff += _referenceIdentificationQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _referenceIdentification + Settings.Data_Element_Separator;
            if (_stateOrProvinceCode != null) buff += _stateOrProvinceCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Only the composite's overall null is checked here; how its components are joined is
            // left to PROVIDER_SPECIALTY_INFORMATION.ToString.
            if (_providerSpecialtyInformation != null) buff += _providerSpecialtyInformation.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_providerOrganizationCode != null) buff += _providerOrganizationCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // Six elements are always written, so the buffer ends with a separator before
            // Utils.TerminateSegment builds the returned text.
            return Utils.TerminateSegment(buff);
        }
    }
}
