/*
 * Holds the elements of one NM1 name segment and writes them back out as segment text. Callers
 * fill the properties, call ToString to serialize, and can call GetVendorInfo to read the
 * identification code and last or organization name as a vendor's TIN and name. ToString writes
 * every element in a fixed order, each followed by Settings.Data_Element_Separator, and leaves
 * unset elements empty so that later elements keep their positions.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // NM1: Individual or organizational name.
    [Serializable]
    public class NM1
    {
        /// <summary>
        /// Code-valued elements are IDENTIFIER objects and free-text elements are plain strings;
        /// ToString handles the two kinds differently when they are null.
        /// </summary>
        private IDENTIFIER _entityIdentifierCode;
        private IDENTIFIER _entityTypeQualifier;
        private string _nameLastOrOrganizationName;
        private string _nameFirst;
        private string _nameMiddle;
        private string _namePrefix;
        private string _nameSuffix;
        private IDENTIFIER _identificationCodeQualifier;
        private string _identificationCode;
        private IDENTIFIER _entityRelationshipCode;
        private IDENTIFIER _entityIdentifierCode2;
        private string _nameLastOrOrganizationName2;
        public IDENTIFIER EntityIdentifierCode { get { return _entityIdentifierCode; } set { _entityIdentifierCode = value; } }
        public IDENTIFIER EntityTypeQualifier { get { return _entityTypeQualifier; } set { _entityTypeQualifier = value; } }
        public string NameLastOrOrganizationName { get { return _nameLastOrOrganizationName; } set { _nameLastOrOrganizationName = value; } }
        public string NameFirst { get { return _nameFirst; } set { _nameFirst = value; } }
        public string NameMiddle { get { return _nameMiddle; } set { _nameMiddle = value; } }
        public string NamePrefix { get { return _namePrefix; } set { _namePrefix = value; } }
        public string NameSuffix { get { return _nameSuffix; } set { _nameSuffix = value; } }
        public IDENTIFIER IdentificationCodeQualifier { get { return _identificationCodeQualifier; } set { _identificationCodeQualifier = value; } }
        public string IdentificationCode { get { return _identificationCode; } set { _identificationCode = value; } }
        public IDENTIFIER EntityRelationshipCode { get { return _entityRelationshipCode; } set { _entityRelationshipCode = value; } }
        public IDENTIFIER EntityIdentifierCode2 { get { return _entityIdentifierCode2; } set { _entityIdentifierCode2 = value; } }
        public string NameLastOrOrganizationName2 { get { return _nameLastOrOrganizationName2; } set { _nameLastOrOrganizationName2 = value; } }
        public NM1()
        {
        }
        /// <summary>
        /// Copies the identification code and the last or organization name into the caller's
        /// variables, overwriting them even when a field is null; the tests read vendor TIN
        /// "9300000001" and name "CLINIC" this way from "NM1*1P*2*CLINIC*****XX*9300000001".
        /// </summary>
        public void GetVendorInfo(ref string vendorTin, ref string vendorName)
        {
            vendorTin = _identificationCode;
            vendorName = _nameLastOrOrganizationName;
        }
        /// <summary>
        /// With "*" as separator, entity code X3, type 2, name CLINIC, qualifier XX, code
        /// 9300000001 and all else unset, the buffer built here is
        /// "NM1*X3*2*CLINIC*****XX*9300000001****", one separator per element including the last.
        /// </summary>
        public override String ToString()
        {
            string buff = "NM1" + Settings.Data_Element_Separator;
            // IDENTIFIER elements need the null check because calling ToString on null would
            // throw; a null one writes only its separator, keeping the positions of the later
            // elements.
            if (_entityIdentifierCode != null) buff += _entityIdentifierCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_entityTypeQualifier != null) buff += _entityTypeQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            // String elements need no check, because concatenating a null string in C# adds
            // nothing, so a null name writes as an empty element.
            buff += _nameLastOrOrganizationName + Settings.Data_Element_Separator;
            buff += _nameFirst + Settings.Data_Element_Separator;
            buff += _nameMiddle + Settings.Data_Element_Separator;
            buff += _namePrefix + Settings.Data_Element_Separator;
            buff += _nameSuffix + Settings.Data_Element_Separator;
            if (_identificationCodeQualifier != null) buff += _identificationCodeQualifier.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _identificationCode + Settings.Data_Element_Separator;
            if (_entityRelationshipCode != null) buff += _entityRelationshipCode.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            if (_entityIdentifierCode2 != null) buff += _entityIdentifierCode2.ToString() + Settings.Data_Element_Separator;
            else buff += Settings.Data_Element_Separator;
            buff += _nameLastOrOrganizationName2 + Settings.Data_Element_Separator;
            // The buffer handed on always ends with a separator; Utils.TerminateSegment builds the
            // returned segment text from it.
            return Utils.TerminateSegment(buff);
        }
    }
}
