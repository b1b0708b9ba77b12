/*
 * Turns a code-list name into a newly built list of allowed codes, then uses that list to fetch
 * the entry for one code or to decide whether a code is acceptable. ListInit is the shared factory
 * behind both public methods, so every call builds a fresh list object and nothing is cached
 * between calls. Validate checks state, postal and country names by length and spacing alone,
 * without any list, and sends every other name to the list's own check. A name that ListInit does
 * not know makes GetIdentifier return null and Validate return false.
 */
namespace X12Engine.BO.X12._278.IdentifierCodes
{
	/// <summary>
	/// The class has no fields, so its methods depend only on their arguments and each call builds
	/// its own list.
	/// </summary>
	public static class Code
	{
		/// <summary>
		/// Matches the name exactly and case-sensitively against the cases below and returns a new
		/// instance of the matching class. For example, "GenderCode" yields a new GenderCode, while
		/// "gendercode", an unlisted name or null falls to the default and yields null.
		/// </summary>
		private static IDENTIFIER_LIST ListInit(string name)
		{			
			IDENTIFIER_LIST identifierList = null;

			switch (name)
			{
				case "AcknowledgmentRequested":
					identifierList = new AcknowledgmentRequested();
					break;
				case "ActionCode":
					identifierList = new ActionCode();
					break;
				case "AdmissionTypeCode":
					identifierList = new AdmissionTypeCode();
					break;
				case "AdmissionSourceCode":
					identifierList = new AdmissionSourceCode();
					break;
				case "AmbulanceTransportCode":
					identifierList = new AmbulanceTransportCode();
					break;
				case "AmbulanceTransportReasonCode":
					identifierList = new AmbulanceTransportReasonCode();
					break;
				case "AuthorizationInformationQualifier":
					identifierList = new AuthorizationInformationQualifier();
					break;
				case "CertificationTypeCode":
					identifierList = new CertificationTypeCode();
					break;
				case "CodeCategory":
					identifierList = new CodeCategory();
					break;
				case "CodeListQualifierCode":
					identifierList = new CodeListQualifierCode();
					break;
				case "CommunicationNumberQualifier":
					identifierList = new CommunicationNumberQualifier();
					break;
				case "ConditionIndicator":
					identifierList = new ConditionIndicator();
					break;
				case "ContactFunctionCode":
					identifierList = new ContactFunctionCode();
					break;
				case "CurrentHealthConditionCode":
					identifierList = new CurrentHealthConditionCode();
					break;
				case "DateTimePeriodFormatQualifier":
					identifierList = new DateTimePeriodFormatQualifier();
					break;
				case "DateTimeQualifier":
					identifierList = new DateTimeQualifier();
					break;
				case "DelayReasonCode":
					identifierList = new DelayReasonCode();
					break;
				case "EmploymentStatusCode":
					identifierList = new EmploymentStatusCode();
					break;
				case "EntityIdentifierCode":
					identifierList = new EntityIdentifierCode();
					break;
				case "EntityTypeQualifier":
					identifierList = new EntityTypeQualifier();
					break;
				case "FacilityCodeQualifier":
					identifierList = new FacilityCodeQualifier();
					break;
				case "FollowUpActionCode":
					identifierList = new FollowUpActionCode();
					break;
				case "GenderCode":
					identifierList = new GenderCode();
					break;
				case "HierarchicalChildCode":
					identifierList = new HierarchicalChildCode();
					break;
				case "HierarchicalLevelCode":
					identifierList = new HierarchicalLevelCode();
					break;
				case "HierarchicalStructureCode":
					identifierList = new HierarchicalStructureCode();
					break;
				case "HealthCareCodeInformation":
					identifierList = new HealthCareCodeInformation();
					break;	
				case "IdentificationCodeQualifier":
					identifierList = new IdentificationCodeQualifier();
					break;
				case "IndividualRelationshipCode":
					identifierList = new IndividualRelationshipCode();
					break;
				case "InterchangeControlVersionNumber":
					identifierList = new InterchangeControlVersionNumber();
					break;
				case "InterchangeIdQualifier":
					identifierList = new InterchangeIdQualifier();
					break;
				case "InterchangeUsageIndicator":
					identifierList = new InterchangeUsageIndicator();
					break;
				case "LevelOfCareCode":
					identifierList = new LevelOfCareCode();
					break;
				case "LevelOfServiceCode":
					identifierList = new LevelOfServiceCode();
					break;
				case "LocationQualifier":
					identifierList = new LocationQualifier();
					break;
				case "MedicareCoverageIndicator":
					identifierList = new MedicareCoverageIndicator();
					break;
				case "NatureOfConditionCode":
					identifierList = new NatureOfConditionCode();
					break;
				case "NursingHomeResidentialStatusCode":
					identifierList = new NursingHomeResidentialStatusCode();
					break;
				case "OxygenDeliverySystemCode":
					identifierList = new OxygenDeliverySystemCode();
					break;
				case "OxygenEquipmentTypeCode":
					identifierList = new OxygenEquipmentTypeCode();
					break;
				case "OxygenTestConditionCode":
					identifierList = new OxygenTestConditionCode();
					break;
				case "OxygenTestFindingsCode":
					identifierList = new OxygenTestFindingsCode();
					break;
				case "PatientLocationCode":
					identifierList = new PatientLocationCode();
					break;
				case "PatientStatusCode":
					identifierList = new PatientStatusCode();
					break;
				case "ProductServiceIdQualifier":
					identifierList = new ProductServiceIdQualifier();
					break;
				case "PrognosisCode":
					identifierList = new PrognosisCode();
					break;
				case "ProsthesisCrownOrInlayCode":
					identifierList = new ProsthesisCrownOrInlayCode();
					break;
				case "ProviderCode":
					identifierList = new ProviderCode();
					break;
				case "QuantityQualifier":
					identifierList = new QuantityQualifier();
					break;
				case "ReferenceIdentificationQualifier":
					identifierList = new ReferenceIdentificationQualifier();
					break;
				case "RejectReasonCode":
					identifierList = new RejectReasonCode();
					break;
				case "RelatedCausesCode":
					identifierList = new RelatedCausesCode();
					break;
				case "ReleaseOfInformationCode":
					identifierList = new ReleaseOfInformationCode();
					break;
				case "ReportTransmissionCode":
					identifierList = new ReportTransmissionCode();
					break;
				case "ReportTypeCode":
					identifierList = new ReportTypeCode();
					break;
				case "RequestCategoryCode":
					identifierList = new RequestCategoryCode();
					break;
				case "ResponsibleAgencyCode":
					identifierList = new ResponsibleAgencyCode();
					break;
				case "SecurityInformationQualifier":
					identifierList = new SecurityInformationQualifier();
					break;
				case "ServiceTypeCode":
					identifierList = new ServiceTypeCode();
					break;
				case "ShipDeliveryOrCalendarPatternCode":
					identifierList = new ShipDeliveryOrCalendarPatternCode();
					break;
				case "ShipDeliveryPatternTimeCode":
					identifierList = new ShipDeliveryPatternTimeCode();
					break;
				case "SubluxationLevelCode":
					identifierList = new SubluxationLevelCode();
					break;
				case "TimePeriodQualifier":
					identifierList = new TimePeriodQualifier();
					break;
				case "ToothSurfaceCode":
					identifierList = new ToothSurfaceCode();
					break;
				case "TraceTypeCode":
					identifierList = new TraceTypeCode();
					break;
				case "TransactionSetIdentifierCode":
					identifierList = new TransactionSetIdentifierCode();
					break;
				case "TransactionSetPurposeCode":
					identifierList = new TransactionSetPurposeCode();
					break;
				case "TransactionTypeCode":
					identifierList = new TransactionTypeCode();
					break;
				case "UnitOrBasisForMeasurementCode":
					identifierList = new UnitOrBasisForMeasurementCode();
					break;
				case "VersionReleaseIndustryIdentifierCode":
					identifierList = new VersionReleaseIndustryIdentifierCode();
					break;
				case "YesNoConditionOrResponseCode":
					identifierList = new YesNoConditionOrResponseCode();
					break;
				// Leaving the variable null is how callers learn the name is unknown. A new list
				// needs its own case above, spelled exactly as callers pass the name.
				default:
					break;
			}
			return identifierList;
		}

		/// <summary>
		/// Returns null when the name is unknown, when the built list has a null Identifiers
		/// collection, or when the code is null or empty. Otherwise the result is whatever the
		/// list's own GetIdentifier gives for that code.
		/// </summary>
		public static IDENTIFIER GetIdentifier(string name, string code)
		{
			IDENTIFIER_LIST identifierList = ListInit(name);			
			
			// The code check comes last, so a list is still built even when the code is empty.
			if (identifierList != null && identifierList.Identifiers != null &&	!string.IsNullOrEmpty(code))	
			{
				return identifierList.GetIdentifier(code);
			}

			return null;
		}

		/// <summary>
		/// A null identifier counts as valid, so an absent element passes. For a present one, the
		/// name selects either a shape rule or a list check.
		/// </summary>
		public static bool Validate(string name, IDENTIFIER identifier)			
		{
			if (identifier == null)
				return true;

			// Only length is tested: "NY" returns true, while "N" or "NYS" returns false, and the
			// characters themselves are not checked.
			if (name == "StateOrProvinceCode")
			{
				if (identifier.Code.Length == 2)
					return true;
				else
					return false;
			}
			else if (name == "PostalCode")
			{
				// Accepts 3 to 15 characters with no space. "12345" passes, "12" fails on length
				// and "12 345" fails on the space; hyphens and other characters are allowed.
				if (identifier.Code.Length < 3 || identifier.Code.Length > 15 || identifier.Code.Contains(" "))
					return false;
				else
					return true;
			}
			else if (name == "CountryCode")
			{
				// Two or three characters pass, so "US" and "USA" are both accepted and "U" is
				// not.
				if (identifier.Code.Length < 2 || identifier.Code.Length > 3)
					return false;
				else
					return true;
			}
			else
			{
				// Every other name goes to its list, built anew here just as in GetIdentifier.
				IDENTIFIER_LIST identifierList = ListInit(name);
				if (identifierList != null && identifierList.Identifiers != null &&
					!string.IsNullOrEmpty(identifier.Code))
				{
					// Reached only when the list is known and populated and the code is non-empty;
					// the list's Validate then decides.
					return identifierList.Validate(identifier.Code);
				}
			}
			// Reached for an unknown name or an empty code, so an identifier with an empty code
			// fails even though a null identifier passes.
			return false;
		}		
	}	
}
