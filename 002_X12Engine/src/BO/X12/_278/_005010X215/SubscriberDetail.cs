using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278._005010X215 {
    /// <summary>
    /// Runtime serialization under [Serializable] stores private fields by name, so renaming a
    /// field changes the stored form.
    /// </summary>
    [Serializable]
    public class SubscriberDetail {
        /// <summary>
        /// (REQUIRED) - Subscriber level
        /// </summary>
        private HL _subscriberLevel;
        /// <summary>
        /// This is null when the loop had no TRN, because the parser creates the list only on the
        /// first one.
        /// </summary>
        private System.Collections.Generic.List<TRN> _subscriberTraceNumber;
        /// <summary>
        /// Other
        /// </summary>
        private DetailBase _other;
        /// <summary>
        /// Subscriber Entity (NM1)
        /// </summary>
        private EntityBase _subscriberName;

        public SubscriberDetail() {
        }
        /// <summary>
        /// (REQUIRED) - Subscriber level
        /// </summary>
        public HL SubscriberLevel{
            get{return _subscriberLevel;}
            set{_subscriberLevel=value;}
        }
        public System.Collections.Generic.List<TRN> SubscriberTraceNumber{
            get{return _subscriberTraceNumber;}
            set{_subscriberTraceNumber=value;}
        }
        /// <summary>
        /// Other
        /// </summary>
        public DetailBase Other{
            get{return _other;}
            set{_other=value;}
        }
        /// <summary>
        /// Subscriber Entity (NM1)
        /// </summary>
        public EntityBase SubscriberName{
            get{return _subscriberName;}
            set{_subscriberName=value;}
        }
        /// <summary>
        /// String value of the object
        /// </summary>
        /// <returns>String value of the object</returns>
        public override String ToString() {
            // The output order is HL, then trace numbers, then everything in Other, then the name.
            // Null parts are skipped, and an all-null object gives an empty string.
            String loop = String.Empty;

            if(_subscriberLevel!=null)loop+=_subscriberLevel.ToString();
            if(_subscriberTraceNumber!=null){
                foreach(TRN l in _subscriberTraceNumber) {
                    loop+=l.ToString();
                }
            }
            if(_other!=null)loop+=_other.ToString();
            if(_subscriberName!=null)loop+=_subscriberName.ToString();
            return loop;
        }
    }
}
