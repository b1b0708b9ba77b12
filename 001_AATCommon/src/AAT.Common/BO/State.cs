/*
 * Data holder for a state record: SID, IEN, name, abbreviation, Sta3n and two nullable date
 * stamps.
 */
using System;

namespace AAT.Common.BO
{
    class State
    {
        public int? StateSID { get; set; }
        public string StateIEN { get; set; }
        public string StateName { get; set; }
        public string StateAbbrev { get; set; }
        public int? Sta3n { get; set; }
        public DateTime? VistaCreateDate { get; set; }
        public DateTime? VistaEditDate { get; set; }
    }
}
