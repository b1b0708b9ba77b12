/*
 * Builds a ServiceDetail from one 278 loop. It splits the text into segments and routes each by
 * its ID, and REF and DTP also by their first-element qualifier, to segment parsers that share one
 * validations list; that list ends up in ServiceRequestValidation. TRN, TOO and PWK collect every
 * occurrence, while other matched segments keep only the last one. Entity segments go either to
 * one contact object or to a list of provider entities, each started by an NM1; everything else
 * except SE goes to Other.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278.XModel;
using X12Engine.BLL.X12._278.Common;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278.XParse
{
    public static class ServiceDetailManager
    {
        /// <summary>
        /// Takes a 278 request and parses into a service detail business object
        /// </summary>
        /// <param name="loop">the entire 278 request as string</param>
        /// <returns>a service detail business object</returns>
        public static X12Engine.BO.X12._278.XModel.ServiceDetail Parse(string loop)
        {
            ServiceDetail detail = new ServiceDetail();
            List<AAA> validations = new List<AAA>();
            string[] strSegments = loop.Split(Settings.Segment_Terminator);
            if (strSegments != null)
            {
                // Once a contact entity is seen, this flag stays true for the rest of the loop.
                // Every later entity segment, even an NM1 with a provider qualifier, is then
                // merged into the contact object.
                bool isACContact = false;
                // This provider entity is still being filled. It is pushed onto
                // ServiceProviderName when the next provider NM1 arrives, or after the loop.
                EntityBase customSPName = null;

                foreach (string s in strSegments)
                {
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }

                    string[] elements = s.Split(Settings.Data_Element_Separator);
                    if (elements != null && !string.IsNullOrEmpty( elements[0]))
                    {
                        // Segment ID
                        string segmentIdentifier = elements[0].ToUpper();
                        // q is the first element after the ID, upper-cased, or empty when there is
                        // none. A DTP with an empty or unmatched qualifier gets no AAA entry here
                        // and falls to default.
                        string q = elements.Length > 1 ? elements[1].ToUpper() : "";

                        switch (segmentIdentifier)
                        {
                            case SegmentType._HL: detail.ServiceLevel = HLManager.Parse(s, ref validations); break;
                            case SegmentType._TRN:
                                if (detail.ServiceTraceNumber == null) detail.ServiceTraceNumber = new List<BO.X12._278.TRN>();
                                detail.ServiceTraceNumber.Add(TRNManager.Parse(s, ref validations));
                             break;
                            case SegmentType._UM: detail.HealthCareServicesReviewInformation = UMManager.Parse(s, ref validations); break;
                            case SegmentType._HCR: detail.HealthCareServicesReview = HCRManager.Parse(s, ref validations); break;
                            case SegmentType._REF when q == "BB": detail.PreviousReviewAuthorizationNumber = REFManager.Parse(s, ref validations); break;
                            case SegmentType._REF when q == "NT": detail.PreviousReviewAdministrativeReferenceNumber = REFManager.Parse(s, ref validations); break;
                            // Only these four DTP qualifiers are stored, and the first guard that
                            // matches wins.
                            case SegmentType._DTP when q == DateQualifier._472: detail.ServiceDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._102: detail.CertificationIssueDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._036: detail.CertificationExpirationDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._DTP when q == DateQualifier._007: detail.CertificationEffectiveDate = DTPManager.Parse(s, ref validations); break;
                            case SegmentType._HI: detail.RequestForAdditionalInformation = HIManager.Parse(s, ref validations); break;
                            case SegmentType._SV1: detail.ProfessionalService = SV1Manager.Parse(s, ref validations); break;
                            case SegmentType._SV2: detail.InstitutionalService = SV2Manager.Parse(s, ref validations); break;
                            case SegmentType._SV3: detail.DentalService = SV3Manager.Parse(s, ref validations); break;
                            case SegmentType._TOO:
                                if (detail.ToothInformation == null) detail.ToothInformation = new List<BO.X12._278.TOO>();
                                detail.ToothInformation.Add(TOOManager.Parse(s, ref validations));
                             break;
                            case SegmentType._HSD: detail.HealthCareServicesDelivery = HSDManager.Parse(s, ref validations); break;
                            case SegmentType._PWK:
                                if (detail.AdditionalServiceInformation == null) detail.AdditionalServiceInformation = new List<BO.X12._278.PWK>();
                                detail.AdditionalServiceInformation.Add(PWKManager.Parse(s, ref validations));
                             break;
                            case SegmentType._MSG: detail.MessageText = MSGManager.Parse(s, ref validations); break;
                            default:
                                if (Utils.IsEntitySegment(segmentIdentifier))
                                {
                                    // The contact test uses the q of whichever entity segment is
                                    // current, not only an NM1's, so any entity segment whose
                                    // first element passes IsContactEntity also switches to
                                    // contact.
                                    if (Utils.IsContactEntity(q) || isACContact)
                                    {
                                        isACContact = true;
                                        detail.AdditionalServiceInformationContactName = EntityBaseManager.Parse(s, detail.AdditionalServiceInformationContactName);
                                    }
                                    else
                                    {
                                        isACContact = false;
                                        if (detail.ServiceProviderName == null) detail.ServiceProviderName = new List<EntityBase>();

                                        // Non-NM1 provider segments keep adding to the current
                                        // entity, and a new NM1 closes it. Example: NM1 A, one
                                        // more entity segment, then NM1 B gives A added at B's NM1
                                        // and B added after the loop.
                                        if (segmentIdentifier == SegmentType._NM1)
                                        {
                                            if (customSPName != null) detail.ServiceProviderName.Add(customSPName);
                                            customSPName = new EntityBase();
                                        }
                                        customSPName = EntityBaseManager.Parse(s, customSPName);
                                    }
                                }
                                else
                                {
                                    // The continue inside the switch moves on to the next segment,
                                    // so the SE trailer is not merged into Other.
                                    if (segmentIdentifier == SegmentType._SE)
                                    {
                                        continue;
                                    }

                                    {
                                        detail.Other = DetailBaseManager.Parse(s, detail.Other);
                                    }
                                }
                                break;
                        }
                    }
                }
                // The last provider entity is flushed here. The list exists whenever customSPName
                // is set, since both are assigned in the same branch.
                if (customSPName != null) detail.ServiceProviderName.Add(customSPName);
                // Validations are stored in ServiceRequestValidation here, not in
                // RequestValidation as in the other detail parsers.
                detail.ServiceRequestValidation = validations;
            }

            return detail;
        }
    }
}
