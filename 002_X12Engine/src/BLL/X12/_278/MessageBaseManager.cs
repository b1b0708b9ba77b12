/*
 * Splits an X12 interchange into segments using separators read from its fixed-width ISA header
 * and kept in the shared Settings, which must be set before any split. The envelope segments ISA,
 * GS, GE and IEA go to their own parsers. Every other segment is collected until SE closes a
 * transaction, which MessageManager parses; its message, patient event details and error flag are
 * then merged into the MessageBase. Exceptions are recorded rather than thrown, so a MessageBase
 * is always returned.
 */
using System;
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278.XModel;

namespace X12Engine.BLL.X12._278
{
    /// <summary>
    /// Parses an X12 interchange (ISA..IEA) into a MessageBase.
    /// </summary>
    public class MessageBaseManager
    {
        /// <summary>
        /// Takes the separators from the ISA segment, parses the envelope segments and each ST..SE transaction.
        /// </summary>
        /// <param name="interchange">String: the interchange, ISA..IEA.</param>
        /// <returns>MessageBase: the parsed interchange; never null.</returns>
        public MessageBase ParseSegments(string interchange)
        {
            MessageBase messageBase = new MessageBase();
            try
            {
                // ISA is fixed width: the element separator follows "ISA", ISA11 is the repetition separator,
                // ISA16 the component separator, and the segment terminator follows ISA16.
                Settings.Data_Element_Separator = interchange[3];
                string[] isaElements = interchange.Split(Settings.Data_Element_Separator);
                Settings.Repetition_Separator = isaElements[11][0];
                Settings.Component_Element_Separator = isaElements[16][0];
                // Splitting the whole interchange makes element 16 run on into the next segment,
                // e.g. ":~GS", so its second character is the terminator. This needs the
                // terminator to follow ISA16 directly.
                Settings.Segment_Terminator = isaElements[16][1];

                string transaction = string.Empty;
                foreach (string item in interchange.Split(Settings.Segment_Terminator))
                {
                    // Line breaks after terminators are dropped, and the empty piece after the
                    // final terminator is skipped.
                    string segment = item.Trim('\r', '\n');
                    if (segment.Length == 0)
                        continue;

                    string segmentId = segment.Split(Settings.Data_Element_Separator)[0].ToUpper();
                    switch (segmentId)
                    {
                        case "ISA":
                            messageBase.InterchangeControlHeader = ISAManager.Parse(segment, ref messageBase);
                            break;
                        case "GS":
                            messageBase.FunctionalGroupHeader = GSManager.Parse(segment, ref messageBase);
                            break;
                        case "GE":
                            messageBase.FunctionalGroupTrailer = GEManager.Parse(segment, ref messageBase);
                            break;
                        case "IEA":
                            messageBase.InterchangeControlTrailer = IEAManager.Parse(segment, ref messageBase);
                            break;
                        default:
                            // Split removed the terminator, so it is appended again, and every
                            // segment from ST up to SE builds one transaction string.
                            transaction += segment + Settings.Segment_Terminator;
                            if (segmentId == "SE")
                            {
                                Message message = MessageManager.Parse(transaction, ref messageBase);
                                messageBase.XMessage.Add(message);
                                // The flag is only ever raised here, so one failing transaction
                                // marks the whole interchange.
                                if (message.ErrorFound)
                                    messageBase.ErrorFound = true;
                                messageBase.PatientEventDetails.AddRange(message.PatientEventDetail);
                                // Cleared so the next ST starts a fresh transaction, and segments
                                // after the last SE are never parsed.
                                transaction = string.Empty;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                messageBase.ErrorFound = true;
                messageBase.ErrorMessage += "\r\nMessageBaseManager.ParseSegments error - " + ex.Message;
            }
            return messageBase;
        }
    }
}
