/*
 * Exposes one process-wide string-to-string dictionary through a read-only property. The same
 * instance is returned on every read, so entries added by any caller are visible to all others.
 */
using System.Collections.Generic;
using System.Linq;

using X12Engine.BLL.X12._278;

namespace X12Engine
{
    public static class Globals
    {
        // Declarations
        public static System.Collections.Generic.Dictionary<string, string> CodeDataLookup
        {
            get
            {
                if (_CodeDataLookup.Count == 0)
                {
                }
                return _CodeDataLookup;
            }

        }

        // Code Value/Data Lookup
        private static System.Collections.Generic.Dictionary<string, string> _CodeDataLookup = new System.Collections.Generic.Dictionary<string, string>();

    }
}
