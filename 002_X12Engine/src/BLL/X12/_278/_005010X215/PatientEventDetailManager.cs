/*
 * Turns one patient-event hierarchical loop into a PatientEventDetail. Each segment is routed by
 * its upper-cased id, and REF and DTP are further split by their upper-cased first element, each
 * qualifier filling its own field. A repeated id or qualifier overwrites the earlier value, except
 * TRN, which is appended. Entity segments are grouped into entities that each begin at an NM1 and
 * go to either the provider list or the transport list. Segments nothing else claims are folded
 * into Other.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BLL.X12._278._005010X215 {
    public static class PatientEventDetailManager {
        /// <summary>
        /// Parses a loop 
        /// </summary>
        /// <param name="loop">Segment string value</param>
        public static BO.X12._278._005010X215.PatientEventDetail Parse(String loop) {            
            BO.X12._278._005010X215.PatientEventDetail value = new BO.X12._278._005010X215.PatientEventDetail();
            String[] segments = loop.Split(Settings.Segment_Terminator.ToString().ToCharArray());
            if(segments != null) {
                // Once set it stays true for the rest of the loop, so every later entity segment
                // goes to the transport list whatever its qualifier.
                bool in_transport=false;
                // Pending entities still being filled by the segments that follow their NM1. Each
                // is added to its list when the next NM1 of the same kind arrives, or after the
                // last segment.
                BO.X12._278.EntityBase patientEventProviderName=null;
                BO.X12._278.EntityBase patientEventTransportInformation=null;
                foreach(String segment in segments) {
                    if(String.IsNullOrEmpty(segment))
                        continue;
                    String[] elements = segment.Split(Settings.Data_Element_Separator.ToString().ToCharArray());
                    if(elements!=null && !String.IsNullOrEmpty(elements[0])) {
                        String segmentID = elements[0].ToUpper();
                        // Empty when the segment has only an id, so a REF or DTP with no qualifier
                        // matches none of the qualified branches and lands in Other.
                        String elementID = elements.Length > 1 ? elements[1].ToUpper() : "";
                        if(segmentID == "HL")
                            value.PatientEventLevel = BLL.X12._278.HLManager.Parse(segment);
                        else if(segmentID == "TRN") {
                            if(value.PatientEventTraceNumber==null)
                                value.PatientEventTraceNumber=new List<BO.X12._278.TRN>();
                            value.PatientEventTraceNumber.Add(BLL.X12._278.TRNManager.Parse(segment)); 
                        }  else if(segmentID == "UM")
                            value.HealthCareServicesReviewInformation = BLL.X12._278.UMManager.Parse(segment);
                        else if(segmentID == "HCR")
                            value.HealthCareServicesReview = BLL.X12._278.HCRManager.Parse(segment);
                        else if(segmentID == "REF" && elementID == "BB")
                            value.PreviousReviewAuthorizationNumber = BLL.X12._278.REFManager.Parse(segment);
                        else if(segmentID == "REF" && elementID == "NT")
                            value.PreviousReviewAdministrativeReferenceNumber = BLL.X12._278.REFManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "439")
                            value.AccidentDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "AAH")
                            value.EventDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "435")
                            value.AdmissionDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "096")
                            value.DischargeDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "102")
                            value.CertificationIssueDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "036")
                            value.CertificationExpirationDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "007")
                            value.CertificationEffectiveDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "881")
                            value.HealthCareServicesReviewRequestDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "HI")
                            value.PatientDiagnosis = BLL.X12._278.HIManager.Parse(segment);
                        else if(segmentID == "HSD")
                            value.HealthCareServicesDelivery = BLL.X12._278.HSDManager.Parse(segment);
                        else if(segmentID == "CL1")
                            value.InstitutionalClaimCode = BLL.X12._278.CL1Manager.Parse(segment);
                        else if(segmentID == "CR1")
                            value.AmbulanceTransportInformation = BLL.X12._278.CR1Manager.Parse(segment);
                        else if(segmentID == "CR2")
                            value.SpinalManipulationServiceInformation = BLL.X12._278.CR2Manager.Parse(segment);
                        else if(segmentID == "CR5")
                            value.HomeOxygenTherapyInformation = BLL.X12._278.CR5Manager.Parse(segment);
                        else if(segmentID == "CR6")
                            value.HomeHealthCareInformation = BLL.X12._278.CR6Manager.Parse(segment);
                        else if(segmentID == "MSG")
                            value.MessageText = BLL.X12._278.MSGManager.Parse(segment);
                        else if(_278.Utils.IsEntitySegment(segmentID)) {
                            // Take the segments NM1 with a provider qualifier, another entity
                            // segment, NM1 with a qualifier IsTransportEntity accepts, another
                            // entity segment, and NM1 with any qualifier. The first two form one
                            // provider entity. The third switches to transport mode and starts a
                            // transport entity, which the fourth extends. The fifth pushes that
                            // entity and starts another, even if its qualifier is not a transport
                            // one. The loop ends with one provider and two transport entries.
                            if(_278.Utils.IsTransportEntity(elementID) || in_transport) {
                                in_transport=true;
                                if(value.PatientEventTransportInformation==null)
                                    value.PatientEventTransportInformation = new List<BO.X12._278.EntityBase>();                               
                                // Only NM1 starts a new entity; other entity segments are folded
                                // into the pending one. When the first entity segment of a kind is
                                // not NM1, the null pending value is handed to
                                // EntityBaseManager.Parse as it stands.
                                if(segmentID=="NM1") {
                                    if(patientEventTransportInformation!=null)
                                        value.PatientEventTransportInformation.Add(patientEventTransportInformation);
                                    patientEventTransportInformation = new BO.X12._278.EntityBase();
                                }
                                // The result replaces the pending entity, so what
                                // EntityBaseManager.Parse returns is what later gets added.
                                patientEventTransportInformation=BLL.X12._278.EntityBaseManager.Parse(segment,patientEventTransportInformation);                               
                            } else {
                                if(value.PatientEventProviderName==null)
                                    value.PatientEventProviderName = new List<BO.X12._278.EntityBase>();                                
                                if(segmentID=="NM1") {
                                    if(patientEventProviderName!=null)
                                        value.PatientEventProviderName.Add(patientEventProviderName);
                                    patientEventProviderName = new BO.X12._278.EntityBase();
                                }
                                patientEventProviderName=BLL.X12._278.EntityBaseManager.Parse(segment,patientEventProviderName);                                  
                            }
                        } else {
                            // Segments not matched above, including REF or DTP with other
                            // qualifiers, are folded into Other.
                            value.Other = BLL.X12._278.DetailBaseManager.Parse(segment,value.Other);
                        }
                    }
                }
                // Flushes the last pending entities. A list exists here whenever its pending
                // entity does, because both are only set in the branch that creates the list.
                if(patientEventProviderName!=null)
                    value.PatientEventProviderName.Add(patientEventProviderName);
                if(patientEventTransportInformation!=null)
                    value.PatientEventTransportInformation.Add(patientEventTransportInformation);
            }
            return value;
        }

    }
}
