using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215 {
    /// <summary>
    /// UmoDetailManager fills UMOLevel, UMOName and Other only. RequestValidation stays null unless
    /// a caller sets it.
    /// </summary>
    [Serializable]
    public class UmoDetail {
        /// <summary>
        /// (REQUIRED) - UMO level
        /// </summary>
        private HL _uMOLevel;
        /// <summary>
        /// Request Validation
        /// </summary>
        private System.Collections.Generic.List<AAA> _requestValidation;
        /// <summary>
        /// Other
        /// </summary>
        private DetailBase _other;
        /// <summary>
        /// (REQUIRED) - UMO Name
        /// </summary>
        private EntityBase _uMOName;

        public UmoDetail() {
        }
        /// <summary>
        /// (REQUIRED) - UMO level
        /// </summary>
        public HL UMOLevel{
            get{return _uMOLevel;}
            set{_uMOLevel=value;}
        }
        /// <summary>
        /// Request Validation
        /// </summary>
        public System.Collections.Generic.List<AAA> RequestValidation{
            get{return _requestValidation;}
            set{_requestValidation=value;}
        }
        /// <summary>
        /// Other
        /// </summary>
        public DetailBase Other{
            get{return _other;}
            set{_other=value;}
        }
        /// <summary>
        /// (REQUIRED) - UMO Name
        /// </summary>
        public EntityBase UMOName{
            get{return _uMOName;}
            set{_uMOName=value;}
        }
        /// <summary>
        /// String value of the object
        /// </summary>
        /// <returns>String value of the object</returns>
        public override String ToString() {
            // Null parts are skipped, and an all-null object gives an empty string.
            String loop = String.Empty;

            if(_uMOLevel!=null)loop+=_uMOLevel.ToString();
            // TRN segments held in Other are requested right after HL, so they precede the AAA
            // list. Other is then written whole after the AAA list, and the name comes last.
            if(_other!=null)_other.CheckSegment("TRN",ref loop);
            if(_requestValidation!=null){
                foreach(AAA l in _requestValidation) {
                    loop+=l.ToString();
                }
            }
            if(_other!=null)loop+=_other.ToString();
            if(_uMOName!=null)loop+=_uMOName.ToString();
            return loop;
        }
    }
}
