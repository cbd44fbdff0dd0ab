/*
 * Validates one teacher record from staff data with FluentValidation, grouping its rules into
 * named rule sets so a caller can run only the groups it needs. The constructor registers the
 * child rule set directly, and ConfigureRuleSets maps three more rule set names to the methods
 * that build them. Cross-field rules tie the highest teaching qualification codes 13 and 11 to
 * whether the studied and funding fields are present, and require those two fields to appear
 * together. Lookup rules check coded fields against the reference data cache, and cross-record
 * rules check the list of DfE programmes for disallowed and repeated values.
 */
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using FluentValidation;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Teacher
{
    public class TeacherValidator : AbstractFileValidationValidator<MessageStaffDataTeacherData>
    {
        /// <summary>
        /// Highest teaching qualification code that needs the studied and funding fields to be
        /// present.
        /// </summary>
        private const int WorkingTowardsTeacherTrainingQualification = 13;
        /// <summary>
        /// Highest teaching qualification code that rules out the studied and funding fields. The
        /// cross-record rules also compare programme values against this same constant.
        /// </summary>
        private const int NoTeacherTrainingQualification = 11;
        private readonly IValidator<MessageStaffDataTeacherDataParticipatedInDfEProgrammes> _participatedInDfEProgrammesValidator;

        public TeacherValidator(
            IValidator<MessageStaffDataTeacherDataParticipatedInDfEProgrammes> participatedInDfEProgrammesValidator,
            IReferenceDataCache referenceDataCache,
            IReferenceDataKeys referenceDataKeys)
            : base(referenceDataCache, referenceDataKeys)
        {
            // Each programme entry is handed to this validator when the child rule set runs.
            _participatedInDfEProgrammesValidator = participatedInDfEProgrammesValidator;
            // In FluentValidation, rules declared inside a named rule set run only when a caller
            // selects that name, so programme entries are not checked by default.
            RuleSet(Constants.RuleSetNames.ChildValidators.ToString(), ChildValidatorRules);

        }

        public void ChildValidatorRules()
        {
            RuleForEach(s => s.ParticipatedInDfEProgrammes)
                .SetValidator(_participatedInDfEProgrammesValidator);
        }

        public void CrossFieldValidationRules()
        {
            When(x => !x.TeacherQualificationStudiedSpecified, () =>
            {
                // If HighestTeachingQualification is 13 and neither studied nor funding is
                // specified, this rule and the funding rule below both fail. That reports
                // CF_TeacherQualificationStudied_01 and CF_TeacherQualificationFunding_01
                // together.
                RuleFor(x => x.HighestTeachingQualification).NotEqual(WorkingTowardsTeacherTrainingQualification).WithErrorCode("CF_TeacherQualificationStudied_01");
            });

            When(x => x.TeacherQualificationStudiedSpecified, () =>
            {
                // Giving a studied value while the highest qualification is 11 is a contradiction
                // and fails here.
                RuleFor(x => x.HighestTeachingQualification).NotEqual(NoTeacherTrainingQualification).WithErrorCode("CF_TeacherQualificationStudied_02");
            });

            When(x => !x.TeacherQualificationFundingSpecified, () =>
            {
                RuleFor(x => x.HighestTeachingQualification).NotEqual(WorkingTowardsTeacherTrainingQualification).WithErrorCode("CF_TeacherQualificationFunding_01");
            });

            When(x => x.TeacherQualificationFundingSpecified, () =>
            {
                RuleFor(x => x.HighestTeachingQualification).NotEqual(NoTeacherTrainingQualification).WithErrorCode("CF_TeacherQualificationFunding_02");
            });

            // Studied and funding must be supplied together or omitted together. This rule catches
            // funding without studied. The next rule catches studied without funding.
            When(x => !x.TeacherQualificationStudiedSpecified, () =>
            {
                // The state carries both the studied and funding values into the error message
                // parameters, so the message can show the mismatched pair.
                RuleFor(x => x.TeacherQualificationFundingSpecified).Equal(false).WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>() { { nameof(s.TeacherQualificationStudied), s.TeacherQualificationStudied.ToString() },{ nameof(s.TeacherQualificationFunding), s.TeacherQualificationFunding.ToString() } })).WithErrorCode("CF_TeacherQualificationFunding_05");
            });

            When(x => x.TeacherQualificationStudiedSpecified, () =>
            {
                RuleFor(x => x.TeacherQualificationFundingSpecified).Equal(true).WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>() { { nameof(s.TeacherQualificationStudied), s.TeacherQualificationStudied.ToString() }, { nameof(s.TeacherQualificationFunding), s.TeacherQualificationFunding.ToString() } })).WithErrorCode("CF_TeacherQualificationFunding_06");
            });
          
        }

        public void StaffEntryToolExcludedRules()
        {
            // IsValidLookup works out a bool from the reference data key and the field value, and
            // the rule checks that bool against true. On failure, the state records the field name
            // and the rejected value for the message.
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.MainSubjectTaught, s.MainSubjectTaught)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.MainSubjectTaught), s.MainSubjectTaught)).WithErrorCode("BR_MainSubjectTaught_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.HighestQualificationTaught, s.HighestQualificationTaught)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.HighestQualificationTaught), s.HighestQualificationTaught)).WithErrorCode("BR_HighestQualificationTaught_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.HighestQualificationEnglish, s.HighestQualificationEnglish)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.HighestQualificationEnglish), s.HighestQualificationEnglish)).WithErrorCode("BR_HighestQualificationEnglish_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.HighestQualificationMaths, s.HighestQualificationMaths)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.HighestQualificationMaths), s.HighestQualificationMaths)).WithErrorCode("BR_HighestQualificationMaths_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.HighestTeachingQualification, s.HighestTeachingQualification)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.HighestTeachingQualification), s.HighestTeachingQualification)).WithErrorCode("BR_HighestTeachingQualification_01");

            When(s => s.TeacherQualificationStudiedSpecified, () =>
            {
                // The lookup runs only when the Specified flag is set, so an omitted optional
                // field is never checked against reference data.
                RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.TeacherQualificationStudied, s.TeacherQualificationStudied)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.TeacherQualificationStudied), s.TeacherQualificationStudied)).WithErrorCode("BR_TeacherQualificationStudied_01");
            });

            When(s => s.TeacherQualificationFundingSpecified, () =>
            {
                RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.TeacherQualificationFunding, s.TeacherQualificationFunding)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.TeacherQualificationFunding), s.TeacherQualificationFunding)).WithErrorCode("BR_TeacherQualificationFunding_01");
            });

            // These last three lookups have no Specified guard, so they run on every record.
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.ProfessionalTeachingStatus, s.ProfessionalTeachingStatus)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.ProfessionalTeachingStatus), s.ProfessionalTeachingStatus)).WithErrorCode("BR_ProfessionalTeachingStatus_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.IndustryExperienceDuration, s.IndustryExperienceDuration)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.IndustryExperienceDuration), s.IndustryExperienceDuration)).WithErrorCode("BR_IndustryExperienceDuration_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.CurrentIndustryExperience, s.CurrentIndustryExperience)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.CurrentIndustryExperience), s.CurrentIndustryExperience)).WithErrorCode("BR_CurrentIndustryExperience_01");
        }
        
        public void CrossRecordValidationRules()
        {
            // The cross-record rules need a non-null list with at least two entries. A single
            // entry of 10 or 11 passes, and a lone entry can never be a duplicate.
            When(t => t.ParticipatedInDfEProgrammes != null && t.ParticipatedInDfEProgrammes.Count() > 1, () =>
            {
                // Counts the entries whose programme value is 10, and any count above zero fails.
                // The state joins every programme value with commas, for example "10,3".
                RuleFor(x => x.ParticipatedInDfEProgrammes
                        .Count(y => y.DfEProgramme == 10)).LessThanOrEqualTo(0)
                    .WithState(s =>
                        this.BuildErrorMessageParameters(Constants.FieldNames.DfEProgramme, string.Join(",", s.ParticipatedInDfEProgrammes.Select(p => p.DfEProgramme))))
                    .WithErrorCode("CR_ParticpatedInDfEProgrammes_01");

                // Works the same way as the rule above, but for entries whose value equals
                // NoTeacherTrainingQualification. For example, [11,5] fails with
                // CR_ParticpatedInDfEProgrammes_02.
                RuleFor(x => x.ParticipatedInDfEProgrammes
                        .Count(y => y.DfEProgramme == NoTeacherTrainingQualification)).LessThanOrEqualTo(0)
                    .WithState(s =>
                        this.BuildErrorMessageParameters(Constants.FieldNames.DfEProgramme, string.Join(",", s.ParticipatedInDfEProgrammes.Select(p => p.DfEProgramme))))
                    .WithErrorCode("CR_ParticpatedInDfEProgrammes_02");

                // The state lists only the repeated values, each once. For [4,7,4,4] the message
                // parameter is "4".
                RuleFor(x => x.ParticipatedInDfEProgrammes)
                    .Must(x => !HasDuplicateDfeProgrammes(x)).WithState(s =>
                        this.BuildErrorMessageParameters(Constants.FieldNames.DfEProgramme, string.Join(",", s.ParticipatedInDfEProgrammes.GroupBy(p => p.DfEProgramme).Where(p => p.Count() > 1).Select(p => p.Key))))
                    .WithErrorCode("CR_ParticpatedInDfEProgrammes_03");
            });

        }

        /// <summary>
        /// Configures the rule sets for this validation rule.
        /// </summary>
        /// <returns>A dictionary of rule set names and their coresponding actions for building them.</returns>
        protected override Dictionary<Constants.RuleSetNames, System.Action> ConfigureRuleSets()
        {
            // Each action is only a method reference, so no rules are added until the action is
            // invoked. This is in addition to the child rule set registered in the constructor.
            return new Dictionary<Constants.RuleSetNames, System.Action>()
            {
                { Constants.RuleSetNames.CrossField, this.CrossFieldValidationRules },
                { Constants.RuleSetNames.StaffEntryToolExcluded, this.StaffEntryToolExcludedRules },
                { Constants.RuleSetNames.CrossRecord, this.CrossRecordValidationRules }
            };
        }

        /// <summary>
        /// Finds repeats by comparing the number of entries with the number of distinct programme
        /// values.
        /// </summary>
        private bool HasDuplicateDfeProgrammes(MessageStaffDataTeacherDataParticipatedInDfEProgrammes[] dfeProgrammes)
        {
            var distinctDfeProgrammes = dfeProgrammes.Select(s => s.DfEProgramme).Distinct().ToList();
            // For values [4,7,4] there are 3 entries but only 2 distinct values, so the method
            // returns true.
            return dfeProgrammes.Count() != distinctDfeProgrammes.Count();
        }
    }
}
