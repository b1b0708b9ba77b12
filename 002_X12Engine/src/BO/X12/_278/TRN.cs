/*
 * Models a TRN trace segment of a trace type code and three string elements. Clone gives an
 * independent copy, and ToString renders the elements in order, with Utils.TerminateSegment
 * dropping empty trailing ones.
 */
using System;
using X12Engine.BLL.X12._278;
using X12Engine;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class TRN
    {

        private IDENTIFIER _traceTypeCode;
        private string _referenceIdentification1;
        private string _originatingCompanyIdentifier;
        private string _referenceIdentification2;
        public IDENTIFIER TraceTypeCode
        {
            get { return _traceTypeCode; }
            set { _traceTypeCode = value; }
        }
        public string ReferenceIdentification1
        {
            get { return _referenceIdentification1; }
            set { _referenceIdentification1 = value; }
        }
        public string OriginatingCompanyIdentifier
        {
            get { return _originatingCompanyIdentifier; }
            set { _originatingCompanyIdentifier = value; }
        }
        public string ReferenceIdentification2
        {
            get { return _referenceIdentification2; }
            set { _referenceIdentification2 = value; }
        }
        public TRN()
        {
        }

        /// <summary>
        /// The trace type is rebuilt as a new IDENTIFIER from its Code alone, so changing the
        /// copy's code object leaves the original untouched. Strings are immutable, so sharing them
        /// is enough, and a null trace type stays null.
        /// </summary>
        public TRN Clone()
        {
            TRN trn = new TRN();
            if (_traceTypeCode != null) trn.TraceTypeCode = new IDENTIFIER(_traceTypeCode.Code);
            trn.ReferenceIdentification1 = _referenceIdentification1;
            trn.OriginatingCompanyIdentifier = _originatingCompanyIdentifier;
            trn.ReferenceIdentification2 = _referenceIdentification2;
            return trn;
        }
        public override String ToString()
        {
            // With the type rendering as T and only OriginatingCompanyIdentifier set to X, buff is
            // "TRN*T**X**" and the result is "TRN*T**X~". The unset middle string keeps its place.
            string buff = "TRN" + Settings.Data_Element_Separator;
            if (_traceTypeCode != null)
                buff += _traceTypeCode.ToString() + Settings.Data_Element_Separator;
            else
                buff += Settings.Data_Element_Separator;
            buff += _referenceIdentification1 + Settings.Data_Element_Separator;
            buff += _originatingCompanyIdentifier + Settings.Data_Element_Separator;
            buff += _referenceIdentification2 + Settings.Data_Element_Separator;
            return Utils.TerminateSegment(buff);
        }
    }
}
