/*
 * Gives each key of IReferenceDataKeys as a fixed string, which ReferenceDataCache uses as the
 * dictionary key into the reference data's Items. A string that no entry of Items carries does not
 * throw: GetLookupIdFromCode then returns null for every code, so that field's lookup rules fail
 * on each record instead. Each string equals its property's name except for MainContractType.
 */
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData;

/// <summary>
/// The same key strings as in the ReferenceData.json data file.
/// </summary>
public class ReferenceDataKeys : IReferenceDataKeys
{
    public string GenderFieldKey => "Gender";

    public string EthnicityFieldKey => "Ethnicity";

    public string DisabilityFieldKey => "Disability";

    public string RoleFieldKey => "Role";

    public string SubRoleFieldKey => "SubRole";

    public string MostSeniorLeaderFieldKey => "MostSeniorLeader";

    public string CurrentPositionDuration => "CurrentPositionDuration";

    public string FurtherEducationDuration => "FurtherEducationDuration";

    public string NumberContracts => "NumberContracts";

    public string ReasonForLeaving => "ReasonForLeaving";

    /// <summary>
    /// The key is ContractType, not MainContractType; renaming it to match the property would make
    /// every lookup of this field return null unless the data file changes too.
    /// </summary>
    public string MainContractType => "ContractType";

    public string PayRise => "PayRise";

    public string MainSubjectTaught => "MainSubjectTaught";

    public string HighestQualificationTaught => "HighestQualificationTaught";

    public string HighestQualificationEnglish => "HighestQualificationEnglish";

    public string HighestQualificationMaths => "HighestQualificationMaths";

    public string HighestTeachingQualification => "HighestTeachingQualification";

    public string TeacherQualificationStudied => "TeacherQualificationStudied";

    public string TeacherQualificationFunding => "TeacherQualificationFunding";

    public string ProfessionalTeachingStatus => "ProfessionalTeachingStatus";

    public string IndustryExperienceDuration => "IndustryExperienceDuration";

    public string CurrentIndustryExperience => "CurrentIndustryExperience";

    public string DfEProgramme => "DfEProgramme";
}
