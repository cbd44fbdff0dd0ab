/*
 * Validation rule names kept as string constants, one per rule, so any code that identifies a rule
 * by text shares one spelling. Every value repeats its identifier exactly. Being const, each value
 * is copied into calling assemblies at compile time, so a changed value reaches callers only after
 * they are rebuilt. The names fall into unprefixed header and entity names, then FD_, BR_, CF_ and
 * CR_ blocks in that order.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants
{
    /// <summary>
    /// Names read as prefix, field and suffix: most split into three parts on underscores, but
    /// Header_1, Header_2, Entity_1 and Inconsistent_UKPRN give two and the CF_SubRole names give
    /// four, so code that parses names must allow for both.
    /// </summary>
    public static class RuleNames
    {
        /// <summary>
        /// Header_1, Header_2 and Entity_1 end in a single digit, unlike the two-digit suffixes
        /// such as _01 used in the BR_, CF_ and CR_ blocks.
        /// </summary>
        public const string Header_1 = "Header_1";

        public const string Header_2 = "Header_2";

        public const string Entity_1 = "Entity_1";

        /// <summary>
        /// Unlike the names above it carries no counter; its second part is the field text UKPRN.
        /// </summary>
        public const string Inconsistent_UKPRN = "Inconsistent_UKPRN";

        /// <summary>
        /// The FD_ block holds 17 names; sixteen end in _MA and only FD_MainContract_ME ends in
        /// _ME, so a filter on the suffix alone would separate that one from the rest.
        /// </summary>
        public const string FD_FirstName_MA = "FD_FirstName_MA";

        public const string FD_LastName_MA = "FD_LastName_MA";

        /// <summary>
        /// Spelled DateofBirth with a lower-case o, while BR_DateOfBirth uses an upper-case O, so
        /// an ordinal comparison of field parts across the two blocks would not match.
        /// </summary>
        public const string FD_DateofBirth_MA = "FD_DateofBirth_MA";

        public const string FD_Gender_MA = "FD_Gender_MA";

        public const string FD_Ethnicity_MA = "FD_Ethnicity_MA";

        public const string FD_Disability_MA = "FD_Disability_MA";

        public const string FD_Role_MA = "FD_Role_MA";

        public const string FD_SubRole_MA = "FD_SubRole_MA";

        public const string FD_MainRole_MA = "FD_MainRole_MA";

        public const string FD_MostSeniorLeader_MA = "FD_MostSeniorLeader_MA";

        public const string FD_NumberContracts_MA = "FD_NumberContracts_MA";

        public const string FD_ContractType_MA = "FD_ContractType_MA";

        public const string FD_EmploymentStartDate_MA = "FD_EmploymentStartDate_MA";

        public const string FD_CurrentPositionDuration_MA = "FD_CurrentPositionDuration_MA";

        public const string FD_FurtherEducationDuration_MA = "FD_FurtherEducationDuration_MA";

        public const string FD_PayRise_MA = "FD_PayRise_MA";

        public const string FD_MainContract_ME = "FD_MainContract_ME";

        /// <summary>
        /// The BR_ block holds 46 names; the numeric suffix tells apart several rules on one field,
        /// for example BR_DateOfBirth_01 to BR_DateOfBirth_03.
        /// </summary>
        public const string BR_CampId_01 = "BR_CampId_01";

        public const string BR_CampId_02 = "BR_CampId_02";

        public const string BR_FirstName_01 = "BR_FirstName_01";

        public const string BR_LastName_01 = "BR_LastName_01";

        public const string BR_DateOfBirth_01 = "BR_DateOfBirth_01";

        public const string BR_DateOfBirth_02 = "BR_DateOfBirth_02";

        public const string BR_DateOfBirth_03 = "BR_DateOfBirth_03";

        public const string BR_Ethnicity_01 = "BR_Ethnicity_01";

        public const string BR_Gender_01 = "BR_Gender_01";

        public const string BR_Disability_01 = "BR_Disability_01";

        public const string BR_Role_01 = "BR_Role_01";

        public const string BR_SubRole_01 = "BR_SubRole_01";

        public const string BR_MainRole_01 = "BR_MainRole_01";

        public const string BR_MostSeniorLeader_01 = "BR_MostSeniorLeader_01";

        public const string BR_MainSubjectTaught_01 = "BR_MainSubjectTaught_01";

        public const string BR_HighestQualificationTaught_01 = "BR_HighestQualificationTaught_01";

        public const string BR_HighestQualificationEnglish_01 = "BR_HighestQualificationEnglish_01";

        public const string BR_HighestQualificationMaths_01 = "BR_HighestQualificationMaths_01";

        public const string BR_HighestTeachingQualification_01 = "BR_HighestTeachingQualification_01";

        public const string BR_TeacherQualificationStudied_01 = "BR_TeacherQualificationStudied_01";

        public const string BR_TeacherQualificationFunding_01 = "BR_TeacherQualificationFunding_01";

        public const string BR_ProfessionalTeachingStatus_01 = "BR_ProfessionalTeachingStatus_01";

        public const string BR_IndustryExperienceDuration_01 = "BR_IndustryExperienceDuration_01";

        public const string BR_CurrentIndustryExperience_01 = "BR_CurrentIndustryExperience_01";

        public const string BR_NumberContracts_01 = "BR_NumberContracts_01";

        public const string BR_ContractType_01 = "BR_ContractType_01";

        public const string BR_AnnualSalary_01 = "BR_AnnualSalary_01";

        public const string BR_HourlyRate_01 = "BR_HourlyRate_01";

        /// <summary>
        /// The field part here is WeekContractedHours, whereas the CF_ block uses
        /// WeeklyContractedHours, so the two blocks do not share that field string.
        /// </summary>
        public const string BR_WeekContractedHours_01 = "BR_WeekContractedHours_01";

        public const string BR_WeekContractedHours_02 = "BR_WeekContractedHours_02";

        public const string BR_FTE_01 = "BR_FTE_01";

        public const string BR_FTE_02 = "BR_FTE_02";

        /// <summary>
        /// EmploymentStartDate and EmploymentEndDate each have three BR_ rules, _01 to _03, each
        /// set declared as its own consecutive run.
        /// </summary>
        public const string BR_EmploymentStartDate_01 = "BR_EmploymentStartDate_01";

        public const string BR_EmploymentStartDate_02 = "BR_EmploymentStartDate_02";

        public const string BR_EmploymentStartDate_03 = "BR_EmploymentStartDate_03";

        public const string BR_CurrentPositionDuration_01 = "BR_CurrentPositionDuration_01";

        public const string BR_FurtherEducationDuration_01 = "BR_FurtherEducationDuration_01";

        public const string BR_EmploymentEndDate_01 = "BR_EmploymentEndDate_01";

        public const string BR_EmploymentEndDate_02 = "BR_EmploymentEndDate_02";

        public const string BR_EmploymentEndDate_03 = "BR_EmploymentEndDate_03";

        public const string BR_ReasonForLeaving_01 = "BR_ReasonForLeaving_01";

        public const string BR_PayRise_01 = "BR_PayRise_01";

        /// <summary>
        /// Field part is DfEProgramme, matching FieldNames.DfEProgramme, while the CF_ and CR_
        /// names use ParticpatedInDfEProgrammes instead.
        /// </summary>
        public const string BR_DfEProgramme_01 = "BR_DfEProgramme_01";

        public const string BR_WeeksAYearContractedToWork_01 = "BR_WeeksAYearContractedToWork_01";

        /// <summary>
        /// These _02 names are declared after the rest of the block, away from their _01 partners;
        /// declaration order has no effect on const values.
        /// </summary>
        public const string BR_CurrentPositionDuration_02 = "BR_CurrentPositionDuration_02";

        public const string BR_FurtherEducationDuration_02 = "BR_FurtherEducationDuration_02";

        /// <summary>
        /// The CF_ block holds 58 names; most fields come in _01 and _02 pairs, while
        /// TeacherQualificationStudied runs to _04, TeacherQualificationFunding to _06 and
        /// AnnualSalary to _04.
        /// </summary>
        public const string CF_MostSeniorLeader_01 = "CF_MostSeniorLeader_01";

        /// <summary>
        /// The only MainRole name in this block, and it starts at _06, so suffixes within a field
        /// need not begin at _01 or run without gaps.
        /// </summary>
        public const string CF_MainRole_06 = "CF_MainRole_06";

        public const string CF_MainSubjectTaught_01 = "CF_MainSubjectTaught_01";

        public const string CF_MainSubjectTaught_02 = "CF_MainSubjectTaught_02";

        public const string CF_HighestQualificationTaught_01 = "CF_HighestQualificationTaught_01";

        public const string CF_HighestQualificationTaught_02 = "CF_HighestQualificationTaught_02";

        public const string CF_HighestQualificationEnglish_01 = "CF_HighestQualificationEnglish_01";

        public const string CF_HighestQualificationEnglish_02 = "CF_HighestQualificationEnglish_02";

        public const string CF_HighestQualificationMaths_01 = "CF_HighestQualificationMaths_01";

        public const string CF_HighestQualificationMaths_02 = "CF_HighestQualificationMaths_02";

        public const string CF_HighestTeachingQualification_01 = "CF_HighestTeachingQualification_01";

        public const string CF_HighestTeachingQualification_02 = "CF_HighestTeachingQualification_02";

        public const string CF_TeacherQualificationStudied_01 = "CF_TeacherQualificationStudied_01";

        public const string CF_TeacherQualificationStudied_02 = "CF_TeacherQualificationStudied_02";

        public const string CF_TeacherQualificationStudied_03 = "CF_TeacherQualificationStudied_03";

        public const string CF_TeacherQualificationStudied_04 = "CF_TeacherQualificationStudied_04";

        public const string CF_TeacherQualificationFunding_01 = "CF_TeacherQualificationFunding_01";

        public const string CF_TeacherQualificationFunding_02 = "CF_TeacherQualificationFunding_02";

        public const string CF_TeacherQualificationFunding_03 = "CF_TeacherQualificationFunding_03";

        public const string CF_TeacherQualificationFunding_04 = "CF_TeacherQualificationFunding_04";

        public const string CF_ProfessionalTeachingStatus_01 = "CF_ProfessionalTeachingStatus_01";

        public const string CF_ProfessionalTeachingStatus_02 = "CF_ProfessionalTeachingStatus_02";

        public const string CF_IndustryExperienceDuration_01 = "CF_IndustryExperienceDuration_01";

        public const string CF_IndustryExperienceDuration_02 = "CF_IndustryExperienceDuration_02";

        public const string CF_CurrentIndustryExperience_01 = "CF_CurrentIndustryExperience_01";

        public const string CF_CurrentIndustryExperience_02 = "CF_CurrentIndustryExperience_02";

        /// <summary>
        /// These continue TeacherQualificationFunding from _04 even though they sit after
        /// CurrentIndustryExperience; a lookup by name does not depend on where they are declared.
        /// </summary>
        public const string CF_TeacherQualificationFunding_05 = "CF_TeacherQualificationFunding_05";

        public const string CF_TeacherQualificationFunding_06 = "CF_TeacherQualificationFunding_06";

        public const string CF_WeeklyContractedHours_01 = "CF_WeeklyContractedHours_01";

        public const string CF_WeeklyContractedHours_02 = "CF_WeeklyContractedHours_02";

        public const string CF_WeeksAYearContractedToWork_01 = "CF_WeeksAYearContractedToWork_01";

        public const string CF_WeeksAYearContractedToWork_02 = "CF_WeeksAYearContractedToWork_02";

        public const string CF_FTE_01 = "CF_FTE_01";

        public const string CF_FTE_02 = "CF_FTE_02";

        public const string CF_AnnualSalary_01 = "CF_AnnualSalary_01";

        public const string CF_AnnualSalary_02 = "CF_AnnualSalary_02";

        public const string CF_AnnualSalary_03 = "CF_AnnualSalary_03";

        public const string CF_AnnualSalary_04 = "CF_AnnualSalary_04";

        /// <summary>
        /// HourlyRate has three rules, _01 to _03, one fewer than AnnualSalary just above.
        /// </summary>
        public const string CF_HourlyRate_01 = "CF_HourlyRate_01";

        public const string CF_HourlyRate_02 = "CF_HourlyRate_02";

        public const string CF_HourlyRate_03 = "CF_HourlyRate_03";

        /// <summary>
        /// Particpated is spelled the same way in both the CF_ and CR_ names, so those blocks share
        /// this exact field string.
        /// </summary>
        public const string CF_ParticpatedInDfEProgrammes_01 = "CF_ParticpatedInDfEProgrammes_01";

        public const string CF_ParticpatedInDfEProgrammes_02 = "CF_ParticpatedInDfEProgrammes_02";

        public const string CF_ReasonForLeaving_01 = "CF_ReasonForLeaving_01";

        public const string CF_ReasonForLeaving_02 = "CF_ReasonForLeaving_02";

        /// <summary>
        /// The SubRole names insert a role segment before the number: SeniorLeader, Manager,
        /// Teacher, Support and Administration, each with _01 and _02, ten names in all.
        /// </summary>
        public const string CF_SubRole_SeniorLeader_01 = "CF_SubRole_SeniorLeader_01";

        public const string CF_SubRole_SeniorLeader_02 = "CF_SubRole_SeniorLeader_02";

        public const string CF_SubRole_Manager_01 = "CF_SubRole_Manager_01";

        public const string CF_SubRole_Manager_02 = "CF_SubRole_Manager_02";

        public const string CF_SubRole_Teacher_01 = "CF_SubRole_Teacher_01";

        public const string CF_SubRole_Teacher_02 = "CF_SubRole_Teacher_02";

        public const string CF_SubRole_Support_01 = "CF_SubRole_Support_01";

        public const string CF_SubRole_Support_02 = "CF_SubRole_Support_02";

        public const string CF_SubRole_Administration_01 = "CF_SubRole_Administration_01";

        public const string CF_SubRole_Administration_02 = "CF_SubRole_Administration_02";

        public const string CF_TeacherData_01 = "CF_TeacherData_01";

        public const string CF_TeacherData_02 = "CF_TeacherData_02";

        /// <summary>
        /// The only EmploymentEndDate name in this block, against three in the BR_ block.
        /// </summary>
        public const string CF_EmploymentEndDate_01 = "CF_EmploymentEndDate_01";

        /// <summary>
        /// The CR_ block closes the class with six names; ParticpatedInDfEProgrammes has three of
        /// them, and CR_SubRole_01 has no role segment, unlike the CF_SubRole names.
        /// </summary>
        public const string CR_MostSeniorLeader_01 = "CR_MostSeniorLeader_01";

        public const string CR_UniqueStaffMember_01 = "CR_UniqueStaffMember_01";

        public const string CR_ParticpatedInDfEProgrammes_01 = "CR_ParticpatedInDfEProgrammes_01";

        public const string CR_ParticpatedInDfEProgrammes_02 = "CR_ParticpatedInDfEProgrammes_02";

        public const string CR_ParticpatedInDfEProgrammes_03 = "CR_ParticpatedInDfEProgrammes_03";

        public const string CR_SubRole_01 = "CR_SubRole_01";
    }
}
