/*
 * Parses one SV1 segment of up to 21 elements into an SV1 object, filling each field whose
 * position exists in the split array. Coded elements are optional: each is wrapped in an
 * IDENTIFIER and checked against IdentifierCodes only when the element is present and non-empty,
 * and a failure appends an AAA entry with reason 15 that names the field. Amounts and quantity go
 * through Utils.ParseDecimal, and free-text elements are stored as they are. No element is
 * required, so a bare SV1 tag gives an empty object and adds no entries.
 */
using System;
using System.Collections.Generic;
using X12Engine.BO.X12._278;

namespace X12Engine.BLL.X12._278
{
    public static class SV1Manager
    {
        /// <summary>
        /// Parse SV1 Segment
        /// </summary>
        public static SV1 Parse(string segment, ref List<AAA> requestValidation)
        {
            SV1 sv1 = new SV1();

            string[] data = segment.Split(Settings.Data_Element_Separator);

            if (data != null)
            {
                // The procedure composite is passed whole to its constructor and is not validated
                // here, even when empty.
                if (data.Length > 1)
                    sv1.CompositeMedicalProcedureIdentifier = new COMPOSITE_MEDICAL_PROCEDURE_IDENTIFIER(data[1]);

                // This method itself adds no entry for a non-numeric amount; conversion is left
                // entirely to Utils.ParseDecimal.
                if (data.Length > 2)
                    sv1.MonetaryAmount1 = Utils.ParseDecimal(data[2]);

                // This pattern repeats for every coded element below. The length check guards the
                // index, the empty check treats an empty element as absent, and only then is the
                // code validated. Example: if element 3 is empty, UnitOrBasisForMeasurementCode
                // stays unset and nothing is reported.
                if (data.Length > 3 && !String.IsNullOrEmpty(data[3]))
                {
                    sv1.UnitOrBasisForMeasurementCode = new IDENTIFIER(data[3]);

                    if (!IdentifierCodes.Code.Validate("UnitOrBasisForMeasurementCode", sv1.UnitOrBasisForMeasurementCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid UnitOrBasisForMeasurementCode=" + sv1.UnitOrBasisForMeasurementCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // The quantity takes the same ParseDecimal path as the amounts, with no range or
                // sign check here.
                if (data.Length > 4)
                    sv1.Quantity = Utils.ParseDecimal(data[4]);

                // Element 5 is stored as text with no code check.
                if (data.Length > 5)
                    sv1.FacilityCodeValue = data[5];

                // Validated against the ServiceTypeCode list, the same list name the UM parser
                // uses for its own service type.
                if (data.Length > 6 && !String.IsNullOrEmpty(data[6]))
                {
                    sv1.ServiceTypeCode = new IDENTIFIER(data[6]);

                    if (!IdentifierCodes.Code.Validate("ServiceTypeCode", sv1.ServiceTypeCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid ServiceTypeCode=" + sv1.ServiceTypeCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // The diagnosis pointer composite is passed whole and not validated here, so
                // pointers are not checked against the HI codes.
                if (data.Length > 7)
                    sv1.CompositeDiagnosisCodePointer = new COMPOSITE_DIAGNOSIS_CODE_POINTER(data[7]);

                // The second amount is converted like the first.
                if (data.Length > 8)
                    sv1.MonetaryAmount2 = Utils.ParseDecimal(data[8]);

                // Elements 9, 11 and 12 share the YesNoConditionOrResponseCode list but keep
                // separate fields and messages, so an entry shows which of the three failed.
                if (data.Length > 9 && !String.IsNullOrEmpty(data[9]))
                {
                    sv1.YesNoConditionOrResponseCode1 = new IDENTIFIER(data[9]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", sv1.YesNoConditionOrResponseCode1))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid YesNoConditionOrResponseCode1=" + sv1.YesNoConditionOrResponseCode1 + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Element 10 has its own code list, separate from the yes/no list.
                if (data.Length > 10 && !String.IsNullOrEmpty(data[10]))
                {
                    sv1.MultipleProcedureCode = new IDENTIFIER(data[10]);

                    if (!IdentifierCodes.Code.Validate("MultipleProcedureCode", sv1.MultipleProcedureCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid MultipleProcedureCode=" + sv1.MultipleProcedureCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Second yes/no element; see element 9 for how the three share one list.
                if (data.Length > 11 && !String.IsNullOrEmpty(data[11]))
                {
                    sv1.YesNoConditionOrResponseCode2 = new IDENTIFIER(data[11]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", sv1.YesNoConditionOrResponseCode2))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid YesNoConditionOrResponseCode2=" + sv1.YesNoConditionOrResponseCode2 + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Third yes/no element, checked the same way.
                if (data.Length > 12 && !String.IsNullOrEmpty(data[12]))
                {
                    sv1.YesNoConditionOrResponseCode3 = new IDENTIFIER(data[12]);

                    if (!IdentifierCodes.Code.Validate("YesNoConditionOrResponseCode", sv1.YesNoConditionOrResponseCode3))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid YesNoConditionOrResponseCode3=" + sv1.YesNoConditionOrResponseCode3 + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // The review code is checked on its own; element 14 is not compared against it.
                if (data.Length > 13 && !String.IsNullOrEmpty(data[13]))
                {
                    sv1.ReviewCode = new IDENTIFIER(data[13]);

                    if (!IdentifierCodes.Code.Validate("ReviewCode", sv1.ReviewCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid ReviewCode=" + sv1.ReviewCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // The review value is stored as text with no check.
                if (data.Length > 14)
                    sv1.NationalOrLocalAssignedReviewValue = data[14];

                // Optional copay status, validated only when non-empty.
                if (data.Length > 15 && !String.IsNullOrEmpty(data[15]))
                {
                    sv1.CopayStatusCode = new IDENTIFIER(data[15]);

                    if (!IdentifierCodes.Code.Validate("CopayStatusCode", sv1.CopayStatusCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid CopayStatusCode=" + sv1.CopayStatusCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Optional shortage-area code, validated only when non-empty.
                if (data.Length > 16 && !String.IsNullOrEmpty(data[16]))
                {
                    sv1.HealthCareProfessionalShortageAreaCode = new IDENTIFIER(data[16]);

                    if (!IdentifierCodes.Code.Validate("HealthCareProfessionalShortageAreaCode", sv1.HealthCareProfessionalShortageAreaCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid HealthCareProfessionalShortageAreaCode=" + sv1.HealthCareProfessionalShortageAreaCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Element 17 is stored as plain text.
                if (data.Length > 17)
                    sv1.ReferenceIdentification = data[17];

                // The postal code is wrapped as an IDENTIFIER and looked up in IdentifierCodes
                // like the other codes, so its accepted values come from that list, not from a
                // format rule.
                if (data.Length > 18 && !String.IsNullOrEmpty(data[18]))
                {
                    sv1.PostalCode = new IDENTIFIER(data[18]);

                    if (!IdentifierCodes.Code.Validate("PostalCode", sv1.PostalCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid PostalCode=" + sv1.PostalCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // The third amount, converted like the others.
                if (data.Length > 19)
                    sv1.MonetaryAmount3 = Utils.ParseDecimal(data[19]);

                // Optional level-of-care code, validated only when non-empty.
                if (data.Length > 20 && !String.IsNullOrEmpty(data[20]))
                {
                    sv1.LevelOfCareCode = new IDENTIFIER(data[20]);

                    if (!IdentifierCodes.Code.Validate("LevelOfCareCode", sv1.LevelOfCareCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid LevelOfCareCode=" + sv1.LevelOfCareCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }

                // Element 21 is the last one read; any later elements are ignored.
                if (data.Length > 21 && !String.IsNullOrEmpty(data[21]))
                {
                    sv1.ProviderAgreementCode = new IDENTIFIER(data[21]);

                    if (!IdentifierCodes.Code.Validate("ProviderAgreementCode", sv1.ProviderAgreementCode))
                    {
                        requestValidation.Add(
                            AAAManager.GetAAA(
                                "N",
                                "15",
                                "C",
                                "CommonManager.SV1Manager - Invalid ProviderAgreementCode=" + sv1.ProviderAgreementCode + "\r\nSegment=" + segment
                                )
                            );
                    }
                }
            }

            // Returned with whatever fields were set, whether or not entries were added.
            return sv1;
        }
    }
}
