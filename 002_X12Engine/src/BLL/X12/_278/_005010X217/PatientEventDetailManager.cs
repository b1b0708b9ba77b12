/*
 * Parses one patient event loop of a 278 transaction into a PatientEventDetail. Parse splits the
 * loop on Settings.Segment_Terminator and each segment on Settings.Data_Element_Separator. It then
 * dispatches on the upper-cased segment ID, and where needed on the upper-cased first element as a
 * qualifier, to the matching segment manager. Entity segments are routed to transport, contact or
 * provider targets through two flags and two pending entities that persist across iterations, so
 * segment order decides where each lands. Anything unmatched is accumulated into Other.
 */
using System;
using X12Engine.BO.X12._278._005010X217;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278._005010X217
{
    public static class PatientEventDetailManager
    {
        /// <summary>
        /// Always returns a new PatientEventDetail; an empty loop splits into one empty segment
        /// that is skipped, leaving every property null, while a null loop throws
        /// NullReferenceException at Split.
        /// </summary>
        public static PatientEventDetail Parse(string loop)
        {
            PatientEventDetail patientEventDetail = new PatientEventDetail();

            string[] segments = loop.Split(Settings.Segment_Terminator);
            if (segments != null)
            {
                // The flags make routing sticky: once a transport entity starts, every later
                // entity segment goes to transport whatever its own qualifier, and once a contact
                // starts, later entity segments stay with it until a transport qualifier appears;
                // the provider branch runs only while both flags are false.
                bool addingContact = false;
                bool addingTransportProvider = false;
                // Pending entities are filled by the NM1 that opens them plus the entity segments
                // after it, and are added to their list only when the next NM1 of the same kind
                // arrives or the loop ends.
                EntityBase tmpEntity = null;
                EntityBase tmpTransportEntity = null;

                foreach (string segment in segments)
                {
                    if (string.IsNullOrEmpty(segment))
                    {
                        continue;
                    }

                    string[] fields = segment.Split(Settings.Data_Element_Separator);
                    // Split always returns at least one element, so fields[0] can be read;
                    // segments whose ID is empty are dropped.
                    if (fields != null && !string.IsNullOrEmpty(fields[0]))
                    {
                        string segmentId = fields[0].ToUpper();
                        // Upper-casing lets a lower-case qualifier such as 'bb' still match REF
                        // BB; a segment with no elements gets an empty qualifier and can match
                        // only branches that test the ID alone, and a REF, DTP or CRC with an
                        // unlisted qualifier falls through to Other.
                        string qualifier = fields.Length > 1 ? fields[1].ToUpper() : "";

                        // Single-valued properties like this are overwritten, so when a segment
                        // repeats, the later one wins.
                        if (segmentId == "HL")
                            patientEventDetail.PatientEventLevel = HLManager.Parse(segment);

                        else if (segmentId == "TRN")
                        {
                            // TRN and PWK may repeat, so their lists are created on first use and
                            // stay null if the segment never appears.
                            if (patientEventDetail.PatientEventTraceNumber == null)
                                patientEventDetail.PatientEventTraceNumber = new System.Collections.Generic.List<TRN>();

                            patientEventDetail.PatientEventTraceNumber.Add(TRNManager.Parse(segment));
                        }

                        else if (segmentId == "UM")
                            patientEventDetail.HealthCareServicesReviewInformation = UMManager.Parse(segment);

                        else if (segmentId == "HCR")
                            patientEventDetail.HealthCareServicesReview = HCRManager.Parse(segment);

                        else if (segmentId == "REF" && qualifier == "BB")
                            patientEventDetail.PreviousReviewAuthorizationNumber = REFManager.Parse(segment);

                        else if (segmentId == "REF" && qualifier == "NT")
                            patientEventDetail.PreviousReviewAdministrativeReferenceNumber = REFManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "439")
                            patientEventDetail.AccidentDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "484")
                            patientEventDetail.LastMenstrualPeriodDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "ABC")
                            patientEventDetail.EstimatedDateOfBirth = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "431")
                            patientEventDetail.OnsetOfCurrentSymptomsOrIllnessDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "AAH")
                            patientEventDetail.EventDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "435")
                            patientEventDetail.AdmissionDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "096")
                            patientEventDetail.DischargeDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "102")
                            patientEventDetail.CertificationIssueDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "036")
                            patientEventDetail.CertificationExpirationDate = DTPManager.Parse(segment);

                        else if (segmentId == "DTP" && qualifier == "007")
                            patientEventDetail.CertificationEffectiveDate = DTPManager.Parse(segment);
                            
                        else if (segmentId == "HI")
                            patientEventDetail.PatientDiagnosis = HIManager.Parse(segment);

                        else if (segmentId == "HSD")
                            patientEventDetail.HealthCareServicesDelivery = HSDManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "07")
                            patientEventDetail.AmbulanceCertificationInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "08")
                            patientEventDetail.ChiropracticCertificationInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "09")
                            patientEventDetail.DurableMedicalEquipmentInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "11")
                            patientEventDetail.OxygenTherapyCertificationInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "75")
                            patientEventDetail.FunctionalLimitationsInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "76")
                            patientEventDetail.ActivitiesPermittedInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CRC" && qualifier == "77")
                            patientEventDetail.MentalStatusInformation = CRCManager.Parse(segment);

                        else if (segmentId == "CL1")
                            patientEventDetail.InstitutionalClaimCode = CL1Manager.Parse(segment);

                        else if (segmentId == "CR1")
                            patientEventDetail.AmbulanceTransportInformation = CR1Manager.Parse(segment);

                        else if (segmentId == "CR2")
                            patientEventDetail.SpinalManipulationServiceInformation = CR2Manager.Parse(segment);

                        else if (segmentId == "CR5")
                            patientEventDetail.HomeOxygenTherapyInformation = CR5Manager.Parse(segment);

                        else if (segmentId == "CR6")
                            patientEventDetail.HomeHealthCareInformation = CR6Manager.Parse(segment);

                        else if (segmentId == "PWK")
                        {
                            if (patientEventDetail.AdditionalPatientInformation == null)
                                patientEventDetail.AdditionalPatientInformation = new System.Collections.Generic.List<PWK>();

                            patientEventDetail.AdditionalPatientInformation.Add(PWKManager.Parse(segment));
                        }

                        else if (segmentId == "MSG")
                            patientEventDetail.MessageText = MSGManager.Parse(segment);

                        else if (Utils.IsEntitySegment(segmentId))
                        {
                            // An entity segment joins transport either by its own qualifier or
                            // because a transport entity is already open, which keeps the segments
                            // following the transport NM1 with it.
                            if (Utils.IsTransportEntity(qualifier) | addingTransportProvider)
                            {
                                addingTransportProvider = true;
                                // Clearing the contact flag means a contact followed by a
                                // transport qualifier switches to transport for good.
                                addingContact = false;

                                if (patientEventDetail.PatientEventTransportInformation == null)
                                    patientEventDetail.PatientEventTransportInformation = new System.Collections.Generic.List<EntityBase>();

                                // Only NM1 opens a new entity: NM1, N3, NM1, N4 gives A (first NM1
                                // plus N3) and B (second NM1 plus N4), with A added when B starts
                                // and B added after the loop.
                                if (segmentId == "NM1")
                                {
                                    if (tmpTransportEntity != null)
                                        patientEventDetail.PatientEventTransportInformation.Add(tmpTransportEntity);

                                    tmpTransportEntity = new EntityBase();
                                }

                                // The returned entity replaces the pending one, so non-NM1
                                // segments are merged into the entity opened by the last NM1.
                                tmpTransportEntity = EntityBaseManager.Parse(segment, tmpTransportEntity);
                            }

                            else if (Utils.IsContactEntity(qualifier) | addingContact)
                            {
                                addingContact = true;
                                addingTransportProvider = false;
                                // The contact is one entity, not a list; every segment routed
                                // here, including a further NM1, is merged into the same object.
                                patientEventDetail.AdditionalPatientInformationContactName = EntityBaseManager.Parse(segment, patientEventDetail.AdditionalPatientInformationContactName);
                            }

                            else
                            {
                                addingContact = false;
                                addingTransportProvider = false;

                                if (patientEventDetail.PatientEventProviderName == null)
                                    patientEventDetail.PatientEventProviderName = new System.Collections.Generic.List<EntityBase>();

                                // Same add-on-next-NM1 pattern as the transport list above.
                                if (segmentId == "NM1")
                                {
                                    if (tmpEntity != null)
                                        patientEventDetail.PatientEventProviderName.Add(tmpEntity);

                                    tmpEntity = new EntityBase();
                                }

                                tmpEntity = EntityBaseManager.Parse(segment, tmpEntity);
                            }
                        }

                        else
                            patientEventDetail.Other = DetailBaseManager.Parse(segment, patientEventDetail.Other);
                    }
                }

                // Flush the last pending entities; their lists are non-null here because a pending
                // entity is only set inside the branch that first creates its list.
                if (tmpEntity != null)
                    patientEventDetail.PatientEventProviderName.Add(tmpEntity);

                if (tmpTransportEntity != null)
                    patientEventDetail.PatientEventTransportInformation.Add(tmpTransportEntity);
            }

            return patientEventDetail;
        }
    }
}
