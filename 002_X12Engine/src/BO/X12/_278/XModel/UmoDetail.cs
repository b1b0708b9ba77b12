/*
 * Renders the UMO loop of a 278 transaction as segment text: HL, up to nine AAA, Other's TRN and
 * content, then the UMO name with tag HL1 and no AAA list.
 */
using System;
using System.Collections.Generic;
using X12Engine.BLL.X12._278;

namespace X12Engine.BO.X12._278.XModel
{
    [Serializable]
    public class UmoDetail
    {
        public UmoDetail() { }


        private HL _uMOLevel;
        public HL UMOLevel
        {
            get { return _uMOLevel; }
            set { _uMOLevel = value; }
        }

        private List<AAA> _requestValidation = new List<AAA>();
        public List<AAA> RequestValidation
        {
            get { return _requestValidation; }
            set { _requestValidation = value; }
        }

        private DetailBase _other;
        public DetailBase Other
        {
            get { return _other; }
            set { _other = value; }
        }

        /// <summary>
        /// See 278 - 3. Structure - HL Loop
        /// Usage of Subscriber Name Segments - Mandatory in the following loop
        /// </summary>
        private EntityBase _uMOName;
        public EntityBase UMOName
        {
            get { return _uMOName; }
            set { _uMOName = value; }
        }

        public override string ToString()
        {
            string Data = String.Empty;

            // The HL is written only when Other is null; with Other set, this HL is left out of
            // the output.
            if (_uMOLevel != null && _other == null)
                Data = _uMOLevel.ToString();

            if (_requestValidation.Count > 0)
            {
                // Stops before the tenth entry, so at most nine AAA segments are written, as in
                // the service loop.
                Int16 Iterator = 0;
                foreach (AAA AAA in _requestValidation)
                {
                    Iterator++;
                    if (Iterator > 9)
                    {
                        break;
                    }
                    Data += AAA.ToString();
                    // An AAA with reject reason 42 ends rendering right after it, so no contact,
                    // Other or name segments follow.
                    if(AAA.RejectReasonCode.Code == "42")
                        { 
                            return Data;
                    }
                }

            }

            // When the name has no contacts, a default PER with function code IC and a UR number
            // is added to the stored list, so it is present when the name is rendered; later calls
            // see a count of 1 and add no more.
            if (_uMOName != null && _uMOName.AdministrativeCommunicationsContact.Count == 0)
            {
                PER PER = new PER();

                PER.ContactFunctionCode = new IDENTIFIER("IC");
                PER.CommunicationNumberQualifier1 = new IDENTIFIER("UR");
                PER.CommunicationNumber1 = "www.facility-directory.example/guide/facility_list";

                _uMOName.AdministrativeCommunicationsContact.Add(PER);
            }


            if (_other != null)
                _other.CheckSegment("TRN", ref Data);


            if (_other != null)
                Data += _other.ToString();

            if (_uMOName != null)
                Data += _uMOName.EntityString("HL1", null);


            return Data;
        }
    }
}
