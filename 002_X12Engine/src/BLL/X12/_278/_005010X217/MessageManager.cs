/*
 * Builds a 005010X217 Message from raw segment text. The text is cut into pieces at each "HL" plus
 * element separator, and ST, BHT and SE are stored as header, beginning and trailer. Each HL
 * segment sends its whole piece to the loop parser picked by its level code. HL elements are read
 * here without bounds checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace X12Engine.BLL.X12._278._005010X217 {
    /// <summary>
    /// Message
    /// </summary>
    public static class MessageManager {
        /// <summary>
        /// Loops through all segments parsing each segment
        /// </summary>
        /// <param name="message">Message (Segment string values)</param>
        public static BO.X12._278._005010X217.Message Parse(String message) {
            // Null only when _278.Utils.Split returns null; otherwise a Message comes back even
            // when nothing matches.
            BO.X12._278._005010X217.Message value = null;
            String[] loops = _278.Utils.Split(message,"HL"+Settings.Data_Element_Separator.ToString());
            if(loops!=null) {
                value = new BO.X12._278._005010X217.Message();
                // Gathers each distinct HL id in the message; it is passed by ref so AddToArray
                // can replace the array.
                String[] hierarchical_ids = null;
                foreach(String loop in loops) {
                    String[] segments = loop.Split(Settings.Segment_Terminator.ToString().ToCharArray());
                    if(segments!=null) {
                        foreach(String segment in segments) {
                            if(String.IsNullOrEmpty(segment))
                                continue;
                            String[] elements = segment.Split(Settings.Data_Element_Separator.ToString().ToCharArray());
                            if(elements!=null) {
                                // elements[0] always exists, since Split returns at least one
                                // string; an empty id matches no case.
                                switch(elements[0].ToUpper()) {
                                    case "ST":
                                        // The last ST, BHT or SE seen overwrites any earlier one.
                                        value.TransactionSetHeader=BLL.X12._278.STManager.Parse(segment); 
                                        break;
                                    case "BHT":
                                        value.BeginningOfHierarchicalTransaction=BLL.X12._278.BHTManager.Parse(segment); 
                                        break;
                                    case "SE":
                                        value.TransactionSetTrailer=BLL.X12._278.SEManager.Parse(segment); 
                                        break;
                                    case "HL":
                                        // These reads have no bounds check, so an HL segment with
                                        // fewer than four elements throws IndexOutOfRangeException
                                        // and stops the whole parse.
                                        String id=elements[1];
                                        String hl_level_code=elements[3].ToUpper();
                                        //identified with HL
                                        if(_278.Utils.Contains(hierarchical_ids,id)) {
                                        } else {
                                            // An id is added only when absent, so a repeated id is
                                            // kept once.
                                            _278.Utils.AddToArray<String>(ref hierarchical_ids,id);
                                        }
                                        //identified with HL
                                        if(hl_level_code == "20")
                                            value.UmoDetail = BLL.X12._278._005010X217.UmoDetailManager.Parse(loop);
                                        else if(hl_level_code == "21") 
                                            value.RequesterDetail = BLL.X12._278._005010X217.RequesterDetailManager.Parse(loop);
                                        else if(hl_level_code == "22") {
                                            // Codes 20 and 21 keep one detail each, so a later
                                            // piece with the same code replaces it. Codes 22, 23,
                                            // EV and SS append, keeping all such pieces in order.
                                            // A level code outside these six is ignored.
                                            if(value.SubscriberDetail ==null)
                                                value.SubscriberDetail =new List<BO.X12._278._005010X217.SubscriberDetail>();
                                            value.SubscriberDetail.Add(BLL.X12._278._005010X217.SubscriberDetailManager.Parse(loop));    
                                        } else if(hl_level_code == "23") {
                                            if(value.DependentDetail ==null)
                                                value.DependentDetail =new List<BO.X12._278._005010X217.DependentDetail>();
                                            value.DependentDetail.Add(BLL.X12._278._005010X217.DependentDetailManager.Parse(loop));
                                        } else if(hl_level_code == "EV") {
                                            if(value.PatientEventDetail ==null)
                                                value.PatientEventDetail =new List<BO.X12._278._005010X217.PatientEventDetail>();
                                            value.PatientEventDetail.Add(BLL.X12._278._005010X217.PatientEventDetailManager.Parse(loop));
                                        } else if(hl_level_code == "SS") {
                                            if(value.ServiceDetail ==null)
                                                value.ServiceDetail =new List<BO.X12._278._005010X217.ServiceDetail>();
                                            value.ServiceDetail.Add(BLL.X12._278._005010X217.ServiceDetailManager.Parse(loop));
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // Segments with other ids are read by the loop parsers from each piece, not here.
            return value;
        }
    }
}
