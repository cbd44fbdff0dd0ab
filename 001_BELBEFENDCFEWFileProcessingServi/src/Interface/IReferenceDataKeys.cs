/*
 * Names, as properties, the key under which each coded field's codes are held, for
 * ReferenceDataCache to look up. Validators pass one of these keys to GetLookupIdFromCode together
 * with the field's code. Each property's value must be a key of the reference data's Items.
 * EveryKeyIsHeldInTheDataFile checks this by reading every property of this interface through
 * reflection, so a new property needs a matching entry in the data file.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;

/// <summary>
/// The keys under which each field's codes are held in the reference data.
/// </summary>
public interface IReferenceDataKeys
{
    string GenderFieldKey { get; }

    string EthnicityFieldKey { get; }

    string DisabilityFieldKey { get; }

    string RoleFieldKey { get; }

    string SubRoleFieldKey { get; }

    string MostSeniorLeaderFieldKey { get; }

    string CurrentPositionDuration { get; }

    string FurtherEducationDuration { get; }

    string NumberContracts { get; }

    string ReasonForLeaving { get; }

    string MainContractType { get; }

    string PayRise { get; }

    string MainSubjectTaught { get; }

    string HighestQualificationTaught { get; }

    string HighestQualificationEnglish { get; }

    string HighestQualificationMaths { get; }

    string HighestTeachingQualification { get; }

    string TeacherQualificationStudied { get; }

    string TeacherQualificationFunding { get; }

    string ProfessionalTeachingStatus { get; }

    string IndustryExperienceDuration { get; }

    string CurrentIndustryExperience { get; }

    string DfEProgramme { get; }
}
