/*
 * Turns one service hierarchical loop into a ServiceDetail. Segments are routed by upper-cased id,
 * and REF and DTP also by their upper-cased first element. TRN and TOO segments are appended to
 * lists, and other known ids overwrite a single field. Entity segments are grouped into provider
 * entities that each begin at an NM1, SE is skipped, and everything else is folded into Other.
 */
using System;
using System.Collections.Generic;

namespace X12Engine.BLL.X12._278._005010X215 {
    public static class ServiceDetailManager {
        /// <summary>
        /// Parses a loop 
        /// </summary>
        /// <param name="loop">Segment string value</param>
        public static BO.X12._278._005010X215.ServiceDetail Parse(String loop) {            
            BO.X12._278._005010X215.ServiceDetail value = new BO.X12._278._005010X215.ServiceDetail();
            String[] segments = loop.Split(Settings.Segment_Terminator.ToString().ToCharArray());
            if(segments != null) {
                // Pending provider entity; it is added to ServiceProviderName when the next NM1
                // arrives or after the last segment.
                BO.X12._278.EntityBase serviceProviderName=null;
                foreach(String segment in segments) {
                    if(String.IsNullOrEmpty(segment))
                        continue;
                    String[] elements = segment.Split(Settings.Data_Element_Separator.ToString().ToCharArray());
                    if(elements!=null && !String.IsNullOrEmpty(elements[0])) {
                        String segmentID = elements[0].ToUpper();
                        // Empty for a segment with no elements after its id, so an unqualified REF
                        // or DTP reaches Other.
                        String elementID = elements.Length > 1 ? elements[1].ToUpper() : "";
                        if(segmentID == "HL")
                            value.ServiceLevel = BLL.X12._278.HLManager.Parse(segment);
                        else if(segmentID == "TRN") {
                            if(value.ServiceTraceNumber==null)
                                value.ServiceTraceNumber=new List<BO.X12._278.TRN>();
                            // Every TRN is kept in loop order; the list stays null when the loop
                            // has none.
                            value.ServiceTraceNumber.Add(BLL.X12._278.TRNManager.Parse(segment)); 
                        }  else if(segmentID == "UM")
                            value.HealthCareServicesReviewInformation = BLL.X12._278.UMManager.Parse(segment);
                        else if(segmentID == "HCR")
                            value.HealthCareServicesReview = BLL.X12._278.HCRManager.Parse(segment);
                        else if(segmentID == "REF" && elementID == "BB")
                            value.PreviousReviewAuthorizationNumber = BLL.X12._278.REFManager.Parse(segment);
                        else if(segmentID == "REF" && elementID == "NT")
                            value.PreviousReviewAdministrativeReferenceNumber = BLL.X12._278.REFManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "472")
                            value.ServiceDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "102")
                            value.CertificationIssueDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "036")
                            value.CertificationExpirationDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "DTP" && elementID == "007")
                            value.CertificationEffectiveDate = BLL.X12._278.DTPManager.Parse(segment);
                        else if(segmentID == "SV1")
                            value.ProfessionalService = BLL.X12._278.SV1Manager.Parse(segment);
                        else if(segmentID == "SV2")
                            value.InstitutionalService = BLL.X12._278.SV2Manager.Parse(segment);
                        else if(segmentID == "SV3")
                            value.DentalService = BLL.X12._278.SV3Manager.Parse(segment);
                        else if(segmentID == "TOO") {
                            // Every TOO is kept in loop order; the list stays null when there are
                            // none.
                            if(value.ToothInformation==null)
                                value.ToothInformation=new List<BO.X12._278.TOO>();
                            value.ToothInformation.Add(BLL.X12._278.TOOManager.Parse(segment)); 
                        } else if(segmentID == "HSD")
                            value.HealthCareServicesDelivery = BLL.X12._278.HSDManager.Parse(segment);
                        else if(segmentID == "MSG")
                            value.MessageText = BLL.X12._278.MSGManager.Parse(segment);
                        else if(_278.Utils.IsEntitySegment(segmentID)) {
                            if(value.ServiceProviderName==null)
                                value.ServiceProviderName = new List<BO.X12._278.EntityBase>();
                            // Only NM1 starts a new provider, and the entity segments that follow
                            // are folded into it. For NM1, another entity segment, NM1, the first
                            // two form one provider, which is pushed when the second NM1 arrives;
                            // the last is pushed after the loop.
                            if(segmentID=="NM1") {
                                if(serviceProviderName!=null) value.ServiceProviderName.Add(serviceProviderName);
                                serviceProviderName = new BO.X12._278.EntityBase();
                            }
                            serviceProviderName=BLL.X12._278.EntityBaseManager.Parse(segment,serviceProviderName);
                        } else if(segmentID == "SE") {
                            // The SE trailer falls into the message's last HL piece. Skipping it
                            // keeps it out of Other, since the message parser stores it as the
                            // trailer.
                            continue;
                        } else {
                            // Includes REF and DTP with qualifiers not listed above.
                            value.Other = BLL.X12._278.DetailBaseManager.Parse(segment,value.Other);
                        }
                    }
                }
                // ServiceProviderName exists here whenever a pending provider does, since both are
                // set only in the entity branch.
                if(serviceProviderName!=null) value.ServiceProviderName.Add(serviceProviderName);
            }
            return value;
        }

    }
}
