/*
 * Models a REF segment of a qualifier, an identification string, a description and a
 * REFERENCE_IDENTIFIER composite, rendered by ToString in that order. The two-argument constructor
 * covers a qualifier code plus an identification. It leaves the description and the composite
 * null, so both drop off the end of the rendered segment.
 */
using System;
using X12Engine.BLL.X12._278;

using X12Engine;
namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class REF
    {

        private IDENTIFIER _referenceIdentificationQualifier;
        private string _referenceIdentification;
        private string _description;
        private REFERENCE_IDENTIFIER _referenceIdentifier;
        public IDENTIFIER ReferenceIdentificationQualifier
        {
            get { return _referenceIdentificationQualifier; }
            set { _referenceIdentificationQualifier = value; }
        }
        public string ReferenceIdentification
        {
            get { return _referenceIdentification; }
            set { _referenceIdentification = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public REFERENCE_IDENTIFIER ReferenceIdentifier
        {
            get { return _referenceIdentifier; }
            set { _referenceIdentifier = value; }
        }
        public REF()
        {
        }

        /// <summary>
        /// The UAK argument becomes ReferenceIdentification, and the qualifier string is wrapped in
        /// a new IDENTIFIER.
        /// </summary>
        public REF(string referenceIdentificationQualifier, string UAK)
        {
            _referenceIdentificationQualifier = new IDENTIFIER(referenceIdentificationQualifier);
            _referenceIdentification = UAK;
        }

        public override String ToString()
        {
            // If the qualifier renders as Q, REF("Q", "123") builds "REF*Q*123***", which
            // TerminateSegment returns as "REF*Q*123~".
            string buff = "REF" + Settings.Data_Element_Separator;
            if (_referenceIdentificationQualifier != null)
                buff += _referenceIdentificationQualifier.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            // An unset Description keeps its empty position whenever the composite is set, as
            // "REF*Q*123**" followed by the composite text.
            buff += _referenceIdentification + Settings.Data_Element_Separator;
            buff += _description + Settings.Data_Element_Separator;
            if (_referenceIdentifier != null)
                buff += _referenceIdentifier.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
