/*
 * Builds a PatientEventDetail from one loop of a 278 request. It splits the text into segments and
 * elements, then sends each segment to the parser for its ID; REF and DTP segments are also routed
 * by the qualifier in their first element. Every segment parser adds its problems to one shared
 * validations list, which becomes RequestValidation at the end. Entity segments are grouped by
 * state carried across the loop: an NM1 chooses the transport, contact or provider group, and
 * later non-NM1 entity segments join that group until the next NM1.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278.XModel;
using X12Engine.BLL.X12._278.Common;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278.XParse
{
    public static class PatientEventDetailManager
    {
        /// <summary>
        /// Takes a 278 request and parses into a patient event detail business object
        /// </summary>
        /// <param name="loop">the entire 278 request as string</param>
        /// <returns>a patient event detail business object</returns>
        public static X12Engine.BO.X12._278.XModel.PatientEventDetail Parse(string loop)
        {
            // The result and the shared validations list are created up front, and every segment
            // parser below appends its AAA entries to that same list through ref.
            PatientEventDetail detail = new PatientEventDetail();
            List<AAA> validations = new List<AAA>();
            // The whole loop is cut on the segment terminator. A trailing terminator leaves an
            // empty last piece, which the empty check below skips. A null loop throws here.
            string[] strSegments = loop.Split(Settings.Segment_Terminator);
            if (strSegments != null)
            {
                // These flags record which group the latest NM1 opened. They persist across
                // iterations so that entity segments following an NM1 are filed with it.
                bool isEVContact = false;
                bool isEVTransport = false;
                bool isEVProvider = false;
                // These entity objects are still being filled. Each is pushed onto its list only
                // when the next NM1 of the same group starts a new one, or after the loop ends.
                EntityBase customEPName = null;
                EntityBase customEVName = null;

                foreach (string s in strSegments)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }

                    string[] elements = s.Split(Settings.Data_Element_Separator);

                    // Split always returns at least one element, so elements[0] exists. A segment
                    // with an empty ID is dropped without any validation entry.
                    if (elements != null && !string.IsNullOrEmpty( elements[0]))
                    {
                        // Segment ID
                        string segmentIdentifier = elements[0].ToUpper();
                        // q is the first data element, upper-cased, or empty when the segment has
                        // no separator. For example, a REF whose first element is bb gives q =
                        // "BB", which selects the authorization-number case.
                        string q = elements.Length > 1 ? elements[1].ToUpper() : "";
                        // Case guards are tried in order, so a REF or DTP whose qualifier matches
                        // no guard falls to default. Single-valued properties keep only the last
                        // matching segment, while TRN and PWK collect every occurrence in lists
                        // created on first use.
                        switch (segmentIdentifier)
                        {
                            case SegmentType._HL: detail.PatientEventLevel = HLManager.Parse(s, ref validations); break;
                            case SegmentType._TRN:
                                if (detail.PatientEventTraceNumber == null) detail.PatientEventTraceNumber = new List<BO.X12._278.TRN>();
                                detail.PatientEventTraceNumber.Add(TRNManager.Parse(s, ref validations));
                                break;
                            case SegmentType._UM: detail.HealthCareServicesReviewInformation = UMManager.Parse(s, ref validations); break;
                            case SegmentType._HCR: detail.HealthCareServicesReview = HCRManager.Parse(s, ref validations); break;
                            case SegmentType._REF when q == "BB": detail.PreviousReviewAuthorizationNumber = REFManager.Parse(s, ref validations); break;
                            case SegmentType._REF when q == "NT": detail.PreviousReviewAdministrativeReferenceNumber = REFManager.Parse(s, ref validations); break;
                            // A DTP with nothing after its ID has no qualifier to route on, so it
                            // is reported as an AAA entry and not stored.
                            case SegmentType._DTP when q == "": validations.Add(AAAManager.GetAAA("N", "15", "C", "DTP - bad qualifier in segment " + s)); break;
                            case SegmentType._DTP when q == DateQualifier._439: detail.AccidentDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._484: detail.LastMenstrualPeriodDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._ABC: detail.EstimatedDateOfBirth = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._431: detail.OnsetOfCurrentSymptomsOrIllnessDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._AAH: detail.EventDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._435: detail.AdmissionDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._096: detail.DischargeDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._102: detail.CertificationIssueDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._036: detail.CertificationExpirationDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._007: detail.CertificationEffectiveDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._881: detail.HealthCareServicesReviewRequestDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._HI: detail.PatientDiagnosis = HIManager.Parse(s, ref validations); break;
                            case SegmentType._HSD: detail.HealthCareServicesDelivery = HSDManager.Parse(s, ref validations); break;
                            case SegmentType._CRC: detail.AmbulanceCertificationInformation = CRCManager.Parse(s, ref validations); break;
                            case SegmentType._CL1: detail.InstitutionalClaimCode = CL1Manager.Parse(s, ref validations); break;
                            case SegmentType._CR1: detail.AmbulanceTransportInformation = CR1Manager.Parse(s, ref validations); break;
                            case SegmentType._CR2: detail.SpinalManipulationServiceInformation = CR2Manager.Parse(s, ref validations); break;
                            case SegmentType._CR5: detail.HomeOxygenTherapyInformation = CR5Manager.Parse(s, ref validations); break;
                            case SegmentType._CR6: detail.HomeHealthCareInformation = CR6Manager.Parse(s, ref validations); break;
                            case SegmentType._PWK:
                                if (detail.AdditionalPatientInformation == null) detail.AdditionalPatientInformation = new List<BO.X12._278.PWK>();
                                detail.AdditionalPatientInformation.Add(PWKManager.Parse(s, ref validations));
                                break;
                            case SegmentType._MSG: detail.MessageText = new BO.X12._278.MSG(""); break;
                            default:
                                // Entity segments are filed under the current group. Any segment
                                // that IsEntitySegment rejects is merged into Other.
                                if (Utils.IsEntitySegment(segmentIdentifier))
                                {
                                    // Only an NM1 recomputes the flags from its qualifier; other
                                    // entity segments keep the flags of the last NM1. If no NM1
                                    // has been seen yet, all flags are false and the segment is
                                    // dropped.
                                    if (segmentIdentifier == SegmentType._NM1)
                                    {
                                        if (Utils.IsTransportEntity(q))
                                        {
                                            isEVTransport = true;
                                        }
                                        else
                                        {
                                            isEVTransport = false;
                                        }

                                        if (Utils.IsContactEntity(q))
                                        {
                                            isEVContact = true;
                                        }
                                        else
                                        {
                                            isEVContact = false;
                                        }

                                        if (Utils.IsProviderEntity(q))
                                        {
                                            isEVProvider = true;
                                        }
                                        else
                                        {
                                            isEVProvider = false;
                                        }

                                        // None of the conditionals match - fail
                                        if (isEVTransport == false && isEVContact == false && isEVProvider == false)
                                        {
                                            // An NM1 whose qualifier fits no group ends parsing at
                                            // once with ErrorFound set. The entries already
                                            // gathered in validations, and any provider or
                                            // transport entity still being built, are not put on
                                            // the returned detail.
                                            detail.RequestValidation.Add(AAAManager.GetAAA("N", "15", "C", "Invalid NM101 qualifier.  Unable to determine EV NM1 segment"));
                                            detail.ErrorFound = true;
                                            return detail;
                                        }
                                    }

                                    // If a qualifier fits more than one group, this else-if order
                                    // picks transport first, then contact, then provider. The
                                    // other flags are cleared so that later non-NM1 segments
                                    // follow the same group.
                                    if (isEVTransport)
                                    {
                                        isEVContact = false;
                                        isEVProvider = false;
                                        if (detail.PatientEventTransportInformation == null) detail.PatientEventTransportInformation = new List<EntityBase>();

                                        if (segmentIdentifier == SegmentType._NM1)
                                        {
                                            // A new transport NM1 closes the previous transport
                                            // entity. Example: NM1 A, one more entity segment,
                                            // then NM1 B and its follower give two entities; A is
                                            // added here when B's NM1 arrives, and B is added
                                            // after the loop.
                                            if (customEVName != null) detail.PatientEventTransportInformation.Add(customEVName);
                                            customEVName = new EntityBase();
                                        }

                                        // The parser receives the current object and its return
                                        // value replaces it, so each segment in the group builds
                                        // up the same entity.
                                        customEVName = EntityBaseManager.Parse(s, customEVName);
                                    }
                                    else if (isEVContact)
                                    {
                                        isEVProvider = false;
                                        isEVTransport = false;
                                        // Contacts are not kept in a list: every contact-group
                                        // segment, across all contact NM1s, merges into one
                                        // object.
                                        detail.AdditionalPatientInformationContactName = EntityBaseManager.Parse(s, detail.AdditionalPatientInformationContactName);
                                    }
                                    else if (isEVProvider)
                                    {
                                        isEVContact = false;
                                        isEVTransport = false;
                                        if (detail.PatientEventProviderName == null) detail.PatientEventProviderName = new List<EntityBase>();

                                        if (segmentIdentifier == SegmentType._NM1)
                                        {
                                            // Same closing rule as transport: the previous
                                            // provider entity is added when a new provider NM1
                                            // starts.
                                            if (customEPName != null) detail.PatientEventProviderName.Add(customEPName);
                                            customEPName = new EntityBase();
                                        }

                                        customEPName = EntityBaseManager.Parse(s, customEPName);
                                    }
                                }
                                else
                                {
                                    // Non-entity segments accumulate into one Other object, passed
                                    // in and replaced on each call.
                                    detail.Other = DetailBaseManager.Parse(s, detail.Other);
                                }
                                break;
                        }
                    }
                }

                // The last entity of each group is flushed here. Each list is non-null whenever
                // its pending object is, since both are set in the same branch.
                if (customEPName != null) detail.PatientEventProviderName.Add(customEPName);
                if (customEVName != null) detail.PatientEventTransportInformation.Add(customEVName);

                // This replaces RequestValidation with the shared list; it runs only when no NM1
                // qualifier failed.
                detail.RequestValidation = validations;
            }

            return detail;
        }
    }
}
