/*
 * Validates one staff data record with FluentValidation rules split into two named rule sets. The
 * field-definition set requires the core personal, role and contract fields and gives each missing
 * field its own error code. The cross-field set ties the teacher fields in TeacherData to the
 * JobRole list. If any role carries the teacher code, eight of those fields must hold a non-zero
 * value; otherwise all ten listed must be null or zero. Two more blocks reject the
 * qualification-studied and funding fields whenever the highest teaching qualification is null or
 * zero, whatever the role.
 */
using System;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.ValidationConstants;
using FluentValidation;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.StaffEntryToolOnly
{
    public class StaffEntryToolRulesValidator : AbstractFileValidationValidator<MessageStaffData>
    {
        /// <summary>
        /// Maps each rule-set name to the method whose RuleFor calls form that set, so a caller
        /// asking for only FieldDefinition or only CrossField gets just that method's rules.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<RuleSetNames, Action> ConfigureRuleSets()
            => new System.Collections.Generic.Dictionary<RuleSetNames, Action>
            {
                { RuleSetNames.FieldDefinition, FieldDefinitionRules },
                { RuleSetNames.CrossField, CrossFieldValidationRules }
            };

        /// <summary>
        /// Presence checks only: none of these rules tests a value's range or format.
        /// </summary>
        private void FieldDefinitionRules()
        {
            // NotEmpty fails on null and on a type's default or empty value, so a zero, a default
            // date, a blank string or an empty list counts as missing here.
            RuleFor(afr => afr.Gender).NotEmpty().WithErrorCode("FD_Gender_MA");
            RuleFor(afr => afr.DateOfBirth).NotEmpty().WithErrorCode("FD_DateofBirth_MA");
            RuleFor(afr => afr.Ethnicity).NotEmpty().WithErrorCode("FD_Ethnicity_MA");
            RuleFor(afr => afr.Disability).NotEmpty().WithErrorCode("FD_Disability_MA");
            RuleFor(afr => afr.MainRole).NotEmpty().WithErrorCode("FD_MainRole_MA");
            RuleFor(afr => afr.MostSeniorLeader).NotEmpty().WithErrorCode("FD_MostSeniorLeader_MA");
            RuleFor(afr => afr.EmploymentStartDate).NotEmpty().WithErrorCode("FD_EmploymentStartDate_MA");
            RuleFor(afr => afr.CurrentPositionDuration).NotEmpty().WithErrorCode("FD_CurrentPositionDuration_MA");
            RuleFor(afr => afr.FurtherEducationDuration).NotEmpty().WithErrorCode("FD_FurtherEducationDuration_MA");
            RuleFor(afr => afr.NumberContracts).NotEmpty().WithErrorCode("FD_NumberContracts_MA");
            RuleFor(afr => afr.MainContract).NotEmpty().WithErrorCode("FD_MainContract_ME");
            // These two checks reach through MainContract, so they run only when it is present; a
            // missing MainContract is reported by FD_MainContract_ME above.
            When(afr => afr.MainContract != null, () =>
            {
                RuleFor(afr => afr.MainContract.ContractType).NotEmpty().WithErrorCode("FD_ContractType_MA");
                RuleFor(afr => afr.MainContract.PayRise).NotEmpty().WithErrorCode("FD_PayRise_MA");
            });
            // An empty JobRole list fails this check, but the cross-field set still runs its
            // non-teacher block for it, because All over an empty list is true.
            RuleFor(afr => afr.JobRole).NotEmpty().WithErrorCode("FD_SubRole_MA");
        }

        /// <summary>
        /// A zero value is treated the same as null throughout, so an unset numeric field sent as 0
        /// passes every must-be-absent check below and fails every must-be-present one.
        /// </summary>
        private void CrossFieldValidationRules()
        {

            // Both teaching blocks key on the teacher role code. This block runs only when at least
            // one JobRole entry has that code, and the next block covers exactly the opposite case,
            // so every record gets exactly one of the two sets.
            When(x => x.JobRole != null && x.JobRole.Any(r => r.Role == (int)JobRoleIdentifier.Teacher), () =>
            {
                // Each rule targets the whole record rather than one property. This lets the
                // predicate use ?. on TeacherData, so a teacher record with no TeacherData at all
                // fails all eight _01 checks instead of throwing.
                RuleFor(x => x)
                    .Must(x => x.TeacherData?.MainSubjectTaught != null && x.TeacherData.MainSubjectTaught != default(int))
                    .WithErrorCode("CF_MainSubjectTaught_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestQualificationTaught != null && x.TeacherData.HighestQualificationTaught != default(int))
                    .WithErrorCode("CF_HighestQualificationTaught_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestQualificationEnglish != null && x.TeacherData.HighestQualificationEnglish != default(int))
                    .WithErrorCode("CF_HighestQualificationEnglish_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestQualificationMaths != null && x.TeacherData.HighestQualificationMaths != default(int))
                    .WithErrorCode("CF_HighestQualificationMaths_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestTeachingQualification != null && x.TeacherData.HighestTeachingQualification != default(int))
                    .WithErrorCode("CF_HighestTeachingQualification_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.ProfessionalTeachingStatus != null && x.TeacherData.ProfessionalTeachingStatus != default(int))
                    .WithErrorCode("CF_ProfessionalTeachingStatus_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.IndustryExperienceDuration != null && x.TeacherData.IndustryExperienceDuration != default(int))
                    .WithErrorCode("CF_IndustryExperienceDuration_01");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.CurrentIndustryExperience != null && x.TeacherData.CurrentIndustryExperience != default(int))
                    .WithErrorCode("CF_CurrentIndustryExperience_01");
            });

            // This block checks ten fields, two more than the teacher block.
            // TeacherQualificationStudied and TeacherQualificationFunding are not required for
            // teachers; for them only the _04 blocks below apply.
            When(x => x.JobRole == null || x.JobRole.All(r => r.Role != (int)JobRoleIdentifier.Teacher), () =>
            {
                // A null TeacherData makes the ?. chain yield null, so every rule in this block
                // passes. A TeacherData with MainSubjectTaught set to 3 fails with
                // CF_MainSubjectTaught_02.
                RuleFor(x => x)
                    .Must(x => x.TeacherData?.MainSubjectTaught == null || x.TeacherData?.MainSubjectTaught == default(int))
                    .WithErrorCode("CF_MainSubjectTaught_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestQualificationEnglish == null || x.TeacherData?.HighestQualificationEnglish == default(int))
                    .WithErrorCode("CF_HighestQualificationEnglish_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestQualificationTaught == null || x.TeacherData?.HighestQualificationTaught == default(int))
                    .WithErrorCode("CF_HighestQualificationTaught_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestQualificationMaths == null || x.TeacherData?.HighestQualificationMaths == default(int))
                    .WithErrorCode("CF_HighestQualificationMaths_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.HighestTeachingQualification == null || x.TeacherData?.HighestTeachingQualification == default(int))
                    .WithErrorCode("CF_HighestTeachingQualification_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.ProfessionalTeachingStatus == null || x.TeacherData?.ProfessionalTeachingStatus == default(int))
                    .WithErrorCode("CF_ProfessionalTeachingStatus_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.IndustryExperienceDuration == null || x.TeacherData?.IndustryExperienceDuration == default(int))
                    .WithErrorCode("CF_IndustryExperienceDuration_02");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.CurrentIndustryExperience == null || x.TeacherData?.CurrentIndustryExperience == default(int))
                    .WithErrorCode("CF_CurrentIndustryExperience_02");

                // The _03 code here overlaps with _04 below. A non-teacher with
                // TeacherQualificationStudied set to 2 and no highest teaching qualification fails
                // both rules and gets both codes.
                RuleFor(x => x)
                    .Must(x => x.TeacherData?.TeacherQualificationStudied == null || x.TeacherData?.TeacherQualificationStudied == default(int))
                    .WithErrorCode("CF_TeacherQualificationStudied_03");

                RuleFor(x => x)
                    .Must(x => x.TeacherData?.TeacherQualificationFunding == null || x.TeacherData?.TeacherQualificationFunding == default(int))
                    .WithErrorCode("CF_TeacherQualificationFunding_03");
            });

            // This condition does not depend on JobRole, so it applies to teachers too. A teacher
            // whose HighestTeachingQualification is 0 gets CF_HighestTeachingQualification_01 and,
            // if TeacherQualificationStudied is non-zero, CF_TeacherQualificationStudied_04 as
            // well.
            When(x => x.TeacherData?.HighestTeachingQualification == null || x.TeacherData.HighestTeachingQualification == default(int), () =>
            {
                RuleFor(x => x)
                    .Must(x => x.TeacherData?.TeacherQualificationStudied == null || x.TeacherData.TeacherQualificationStudied == default(int))
                    .WithErrorCode("CF_TeacherQualificationStudied_04");
            });

            // This uses the same condition as the block above, kept as its own block for the
            // funding field.
            When(x => x.TeacherData?.HighestTeachingQualification == null || x.TeacherData.HighestTeachingQualification == default(int), () =>
            {
                // When TeacherData is null the condition above is true, but this predicate also
                // starts with ?., so the rule passes rather than throwing.
                RuleFor(x => x)
                    .Must(x => x.TeacherData?.TeacherQualificationFunding == null || x.TeacherData.TeacherQualificationFunding == default(int))
                    .WithErrorCode("CF_TeacherQualificationFunding_04");
            });
        }
    }
}
