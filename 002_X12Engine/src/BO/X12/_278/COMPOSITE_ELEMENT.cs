/*
 * Models X12 composite elements as an ordered array of component strings. The constructor splits a
 * raw element once, subclasses read and write components by position, and ToString rejoins them
 * with the same separator and passes the result to Utils.TerminateComponent. Each subclass only
 * chooses which positions it exposes; most expose none and serve only to give each composite its
 * own type. A component missing from the input reads as null, while one that is present but empty
 * reads as an empty string.
 */
using System;

namespace X12Engine.BO.X12._278
{
    // An X12 composite data element: its components, split on the component element separator.
    [Serializable]
    public abstract class COMPOSITE_ELEMENT
    {
        /// <summary>
        /// Holds the components in order. The array grows when a later position is set and is never
        /// shrunk.
        /// </summary>
        private string[] _components;
        protected COMPOSITE_ELEMENT(string element)
        {
            // A null element is treated as empty, which still yields one empty component, so
            // component 0 is "" rather than null.
            _components = (element ?? string.Empty).Split(Settings.Component_Element_Separator);
        }
        protected string GetComponent(int index)
        {
            // Out-of-range positions read as null instead of throwing. With ':' as the separator,
            // "A:B" gives "B" for index 1 and null for index 5.
            return index < _components.Length ? _components[index] : null;
        }
        protected void SetComponent(int index, string value)
        {
            // Array.Resize pads the gap with nulls, which string.Join writes as empty. Setting
            // index 3 to "X" on ["A"] gives ["A", null, null, "X"], which joins to "A:::X" with a
            // ':' separator.
            if (index >= _components.Length)
                Array.Resize(ref _components, index + 1);
            _components[index] = value;
        }
        public override String ToString()
        {
            return Utils.TerminateComponent(string.Join(Settings.Component_Element_Separator.ToString(), _components));
        }
    }

    // C022 (HI01-HI12)
    [Serializable]
    public class HEALTH_CARE_CODE_INFORMATION : COMPOSITE_ELEMENT
    {
        public HEALTH_CARE_CODE_INFORMATION(string element) : base(element) { }
        public IDENTIFIER CodeListQualifierCode
        {
            // Always wraps component 0, so a null element gives an IDENTIFIER with an empty code,
            // never null.
            get { return new IDENTIFIER(GetComponent(0)); }
        }
        public string IndustryCode1
        {
            get { return GetComponent(1); }
            set { SetComponent(1, value); }
        }
        public IDENTIFIER DateTimePeriodFormatQualifier
        {
            get { return GetComponent(2) == null ? null : new IDENTIFIER(GetComponent(2)); }
            // Assigning null stores a null component; the position stays in the array and is
            // written as empty.
            set { SetComponent(2, value == null ? null : value.Code); }
        }
        public string DateTimePeriod
        {
            get { return GetComponent(3); }
            set { SetComponent(3, value); }
        }
    }

    // C003 (SV101, SV202, SV301)
    [Serializable]
    public class COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER : COMPOSITE_ELEMENT
    {
        public COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER(string element) : base(element) { }
        public string Description
        {
            // This is the seventh component; it is null when the element has fewer than seven.
            get { return GetComponent(6); }
        }
    }

    // C004 (SV107, SV311)
    [Serializable]
    public class COMPOSITE_DIAGNOSIS_CODE_POINTER : COMPOSITE_ELEMENT
    {
        public COMPOSITE_DIAGNOSIS_CODE_POINTER(string element) : base(element) { }
    }

    // C005 (TOO03)
    [Serializable]
    public class TOOTH_SURFACE : COMPOSITE_ELEMENT
    {
        public TOOTH_SURFACE(string element) : base(element) { }
    }

    // C006 (SV304)
    [Serializable]
    public class ORAL_CAVITY_DESIGNATION : COMPOSITE_ELEMENT
    {
        public ORAL_CAVITY_DESIGNATION(string element) : base(element) { }
    }

    // C040 (REF04)
    [Serializable]
    public class REFERENCE_IDENTIFIER : COMPOSITE_ELEMENT
    {
        public REFERENCE_IDENTIFIER(string element) : base(element) { }
    }

    // C024 (UM05)
    [Serializable]
    public class RELATED_CAUSES_INFORMATION : COMPOSITE_ELEMENT
    {
        public RELATED_CAUSES_INFORMATION(string element) : base(element) { }
        public string Value
        {
            // Returns the whole rejoined element after Utils.TerminateComponent, not a single
            // component.
            get { return ToString(); }
        }
    }

    // C023 (UM04); FacilityCodeValue is the element as sent ("value:qualifier"), which the queue rules compare.
    [Serializable]
    public class HEALTH_CARE_SERVICE_LOCATION_INFORMATION : COMPOSITE_ELEMENT
    {
        public HEALTH_CARE_SERVICE_LOCATION_INFORMATION(string element) : base(element) { }
        /// <summary>
        /// The value string is itself split, so if it already holds a separator, its second part is
        /// replaced by the qualifier. A null qualifier leaves the components as split.
        /// </summary>
        public HEALTH_CARE_SERVICE_LOCATION_INFORMATION(string facilityCodeValue, IDENTIFIER facilityCodeQualifier) : base(facilityCodeValue)
        {
            if (facilityCodeQualifier != null)
                SetComponent(1, facilityCodeQualifier.Code);
        }
        public string FacilityCodeValue
        {
            get { return ToString(); }
        }
        public IDENTIFIER FacilityCodeQualifier
        {
            // Null when the element has no second component.
            get { return GetComponent(1) == null ? null : new IDENTIFIER(GetComponent(1)); }
        }
    }

    // C035 (PRV05)
    [Serializable]
    public class PROVIDER_SPECIALTY_INFORMATION : COMPOSITE_ELEMENT
    {
        public PROVIDER_SPECIALTY_INFORMATION(string element) : base(element) { }
    }

    // C056 (DMG05)
    [Serializable]
    public class COMPOSITE_RACE_OR_ETHNICITY_INFORMATION : COMPOSITE_ELEMENT
    {
        public COMPOSITE_RACE_OR_ETHNICITY_INFORMATION(string element) : base(element) { }
    }

    // C052 (INS06)
    [Serializable]
    public class MEDICARE_STATUS_CODE : COMPOSITE_ELEMENT
    {
        public MEDICARE_STATUS_CODE(string element) : base(element) { }
    }

    // C002 (PWK08)
    [Serializable]
    public class ACTIONS_INDICATED : COMPOSITE_ELEMENT
    {
        public ACTIONS_INDICATED(string element) : base(element) { }
    }
}
