/*
 * Parses one service loop of a 278 transaction into a ServiceDetail. Segments are split and
 * dispatched by upper-cased ID and first-element qualifier, as in the patient event parser, with
 * service lines SV1, SV2 and SV3, repeatable TOO, TRN and PWK segments, and REF and DTP told apart
 * by qualifier. Entity segments go either to a single contact entity, through a sticky flag, or to
 * a list of provider entities built one NM1 at a time. SE is dropped, and any other unmatched
 * segment is accumulated into Other.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;
using X12Engine.BO.X12._278._005010X217;

namespace X12Engine.BLL.X12._278._005010X217
{
    public static class ServiceDetailManager
    {
        /// <summary>
        /// Returns a new ServiceDetail; empty segments are skipped, so an empty loop yields an
        /// object with all properties null, and a null loop throws at Split.
        /// </summary>
        public static ServiceDetail Parse(string loop)
        {
            ServiceDetail serviceDetail = new ServiceDetail();

            string[] segments = loop.Split(Settings.Segment_Terminator);
            if (segments != null)
            {
                // Once a contact qualifier is seen, this flag stays true for the rest of the loop,
                // because the only branch that clears it is unreachable while it is set.
                bool addingContact = false;
                EntityBase tmpEntity = null;

                foreach (string segment in segments)
                {
                    if (string.IsNullOrEmpty(segment))
                    {
                        continue;
                    }

                    string[] fields = segment.Split(Settings.Data_Element_Separator);
                    if (fields != null && !string.IsNullOrEmpty(fields[0]))
                    {
                        string segmentId = fields[0].ToUpper();
                        // An empty qualifier results when the segment has no elements; REF or DTP
                        // with an unlisted qualifier, for example DTP 435, falls through to Other.
                        string qualifier = fields.Length > 1 ? fields[1].ToUpper() : "";

                        if (segmentId == "HL")
                            serviceDetail.ServiceLevel = HLManager.Parse(segment);

                        else if (segmentId == "TRN")
                        {
                            // Repeatable segments get their list on first use and stay null when
                            // absent.
                            if (serviceDetail.ServiceTraceNumber == null)
                                serviceDetail.ServiceTraceNumber = new List<TRN>();

                            serviceDetail.ServiceTraceNumber.Add(TRNManager.Parse(segment));
                        }

                        else if (segmentId == "UM")
                            serviceDetail.HealthCareServicesReviewInformation = UMManager.Parse(segment);

                        else if (segmentId == "HCR")
                            serviceDetail.HealthCareServicesReview = HCRManager.Parse(segment);

                        else if (segmentId == "REF" && qualifier == "BB")
                            serviceDetail.PreviousReviewAuthorizationNumber = REFManager.Parse(segment);

                        else if (segmentId == "REF" && qualifier == "NT")
                            serviceDetail.PreviousReviewAdministrativeReferenceNumber = REFManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "472")
                            serviceDetail.ServiceDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "102")
                            serviceDetail.CertificationIssueDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "036")
                            serviceDetail.CertificationExpirationDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "007")
                            serviceDetail.CertificationEffectiveDate = DTPManager.Parse(segment);

                        else if (segmentId == "HI")
                            serviceDetail.RequestForAdditionalInformation = HIManager.Parse(segment);

                        else if (segmentId == "SV1")
                            serviceDetail.ProfessionalService = SV1Manager.Parse(segment);

                        else if (segmentId == "SV2")
                            serviceDetail.InstitutionalService = SV2Manager.Parse(segment);

                        else if (segmentId == "SV3")
                            serviceDetail.DentalService = SV3Manager.Parse(segment);

                        else if (segmentId == "TOO")
                        {
                            // Each TOO segment is kept in order in its own list entry.
                            if (serviceDetail.ToothInformation == null)
                                serviceDetail.ToothInformation = new System.Collections.Generic.List<TOO>();

                            serviceDetail.ToothInformation.Add(TOOManager.Parse(segment));
                        }

                        else if (segmentId == "HSD")
                            serviceDetail.HealthCareServicesDelivery = HSDManager.Parse(segment);

                        else if (segmentId == "PWK")
                        {
                            if (serviceDetail.AdditionalServiceInformation == null)
                                serviceDetail.AdditionalServiceInformation = new System.Collections.Generic.List<PWK>();

                            serviceDetail.AdditionalServiceInformation.Add(PWKManager.Parse(segment));
                        }

                        else if (segmentId == "MSG")
                            serviceDetail.MessageText = MSGManager.Parse(segment);

                        else if (Utils.IsEntitySegment(segmentId))
                        {
                            // Either the segment's own qualifier marks a contact or a contact is
                            // already open, so follow-up segments after the contact NM1 stay with
                            // it.
                            if (Utils.IsContactEntity(qualifier) | addingContact)
                            {
                                addingContact = true;
                                serviceDetail.AdditionalServiceInformationContactName = EntityBaseManager.Parse(segment, serviceDetail.AdditionalServiceInformationContactName);
                            }

                            else
                            {
                                // Provider segments: an NM1 pushes the previous pending entity and
                                // opens a new one, e.g. NM1, N3, NM1 adds the first entity with
                                // its N3 when the second NM1 arrives.
                                addingContact = false;

                                if (serviceDetail.ServiceProviderName == null)
                                    serviceDetail.ServiceProviderName = new System.Collections.Generic.List<EntityBase>();

                                if (segmentId == "NM1")
                                {
                                    if (tmpEntity != null)
                                        serviceDetail.ServiceProviderName.Add(tmpEntity);

                                    tmpEntity = new EntityBase();
                                }

                                // The returned entity replaces the pending one, merging each
                                // non-NM1 segment into the entity from the last NM1.
                                tmpEntity = EntityBaseManager.Parse(segment, tmpEntity);
                            }
                        }

                        else
                        {
                            // SE is skipped entirely so it is not stored in Other.
                            if (segmentId == "SE")
                            {
                                continue;
                            }
                            serviceDetail.Other = DetailBaseManager.Parse(segment, serviceDetail.Other);
                        }
                    }
                }

                // Flush the final provider; the list exists because tmpEntity is only set after it
                // is created.
                if (tmpEntity != null)
                    serviceDetail.ServiceProviderName.Add(tmpEntity);
            }

            return serviceDetail;
        }
    }
}
