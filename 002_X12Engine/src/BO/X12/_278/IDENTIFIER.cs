using System;
using System.Collections.Generic;

namespace X12Engine.BO.X12._278
{
    // An X12 code value, with the description that the code tables give it.
    [Serializable]
    public class IDENTIFIER
    {
        private string _code;
        private string _description;
        public string Code
        {
            get { return _code; }
        }
        /// <summary>
        /// The description is optional and only for display, because ToString writes the code
        /// alone.
        /// </summary>
        public IDENTIFIER(string code)
        {
            _code = code;
        }
        public IDENTIFIER(string code, string description)
        {
            _code = code;
            _description = description;
        }
        public override String ToString()
        {
            return _code;
        }
    }

    // The list of valid codes of one X12 data element; each code table fills _identifiers.
    [Serializable]
    public abstract class IDENTIFIER_LIST
    {
        protected List<IDENTIFIER> _identifiers;
        public List<IDENTIFIER> Identifiers
        {
            get { return _identifiers; }
        }
        /// <summary>
        /// Matches with ordinal, case-sensitive equality and returns the first match, or null when
        /// none matches. Throws if a subclass left _identifiers null.
        /// </summary>
        public IDENTIFIER GetIdentifier(string code)
        {
            return _identifiers.Find(delegate(IDENTIFIER identifier) { return identifier.Code == code; });
        }
        /// <summary>
        /// True only when the code appears in this list. A null code matches only an entry whose
        /// code is null.
        /// </summary>
        public bool Validate(string code)
        {
            return GetIdentifier(code) != null;
        }
    }
}
