/*
 * Holds the four optional code elements of a CL1 segment and renders them as one delimited segment
 * string. Callers set any subset of the properties, then call ToString, which reads the shared
 * Settings.Data_Element_Separator at call time and passes the built text to
 * Utils.TerminateSegment.
 */
using System;

namespace X12Engine.BO.X12._278
{
    [Serializable]
    public class CL1
    {
        //Admission Type Code. Code indicating the reason for facility admission.
        private IDENTIFIER _admissionTypeCode;
        public IDENTIFIER AdmissionTypeCode
        {
            get { return _admissionTypeCode; }
            set { _admissionTypeCode = value; }
        }

        //Admission Source Code.Code indicating the source of admission to facility.
        private IDENTIFIER _admissionSourceCode;
        public IDENTIFIER AdmissionSourceCode
        {
            get { return _admissionSourceCode; }
            set { _admissionSourceCode = value; }
        }

        //Patient Status Code. Code indicating patient's status at discharge.
        private IDENTIFIER _patientStatusCode;
        public IDENTIFIER PatientStatusCode
        {
            get { return _patientStatusCode; }
            set { _patientStatusCode = value; }
        }

        //Nursing Home Residential Status Code. Code identifying a non-acute nursing home residential status.
        private IDENTIFIER _nursingHomeResidentialStatusCode;
        public IDENTIFIER NursingHomeResidentialStatusCode
        {
            get { return _nursingHomeResidentialStatusCode; }
            set { _nursingHomeResidentialStatusCode = value; }
        }
        
        public override string ToString()
        {
            // The segment identifier comes first. Each of the four elements below then adds
            // exactly one separator, set or not, so every value keeps its fixed position.
            string aSegment = "CL1" + Settings.Data_Element_Separator;
            
            // A null element leaves an empty field. For example, with separator "*" and only
            // AdmissionTypeCode set to a code that prints "1", the text becomes CL1*1**** before
            // termination, with a separator after the fourth field.
            if (_admissionTypeCode != null)                 aSegment += _admissionTypeCode.ToString()                      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_admissionSourceCode != null)               aSegment += _admissionSourceCode.ToString()                    + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_patientStatusCode != null)                 aSegment += _patientStatusCode.ToString()                      + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;
            if (_nursingHomeResidentialStatusCode != null)  aSegment += _nursingHomeResidentialStatusCode.ToString()       + Settings.Data_Element_Separator; else aSegment += Settings.Data_Element_Separator;

            // The final form, including what happens to the trailing separator, is decided by
            // Utils.TerminateSegment.
            return Utils.TerminateSegment(aSegment);
        }
    }
}
