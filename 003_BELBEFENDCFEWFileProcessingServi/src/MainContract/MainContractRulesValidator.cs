/*
 * Checks a main-contract staff record with FluentValidation rules sorted into four rule sets.
 * ConfigureRuleSets maps each set name to the method that registers its rules. The checks make
 * annual salary and hourly rate mutually exclusive, tie weekly hours and weeks per year to
 * permanent contract types, range-check pay and hours, and look up contract type and pay rise in
 * the reference data the base class receives.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.MainContract
{
    using System.Collections.Generic;
    using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
    using BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract;
    using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
    using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
    using BELBEFEN.DC.FEW.ValidationConstants;
    using FluentValidation;

    public class MainContractRulesValidator : AbstractFileValidationValidator<MessageStaffDataMainContract>
    {
        /// <summary>
        /// Pay below either minimum is reported only at warning severity, so the record is not
        /// rejected on pay alone.
        /// </summary>
        private const decimal MinimumHourlyRate = 4.15M;
        private const int MinimumSalary = 3400;
        /// <summary>
        /// Weekly hours are checked twice: 50 hours breaks only the 48-hour warning limit, while 65
        /// hours breaks both the warning and the 60-hour error limit.
        /// </summary>
        private const int ErrorWeekContractedHoursLimit = 60;
        private const int WarningWeekContractedHoursLimit = 48;
        private const int WeeksAYearContractedFrom = 1;
        private const int WeeksAYearContractedTo = 53;

        public MainContractRulesValidator(IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
            : base(referenceDataCache, referenceDataKeys)
        {
        }

        public void FieldDefinitionRules()
        {
            RuleFor(x => x.ContractType)
                .NotNull()
                .WithErrorCode("FD_ContractType_MA");
        }

        public void CrossFieldValidationRules()
        {
            // The expression is true when both values are zero or both are non-zero, and the rule
            // requires false, so exactly one must be non-zero. For example, salary 20000 with rate
            // 0 passes, while both zero or both set fails with CF_AnnualSalary_04. It compares
            // values, not the Specified flags.
            RuleFor(x => x.AnnualSalary == 0 && x.HourlyRate == 0 || x.AnnualSalary != 0 && x.HourlyRate != 0)
                .Equal(false)
                .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                {
                    { nameof(s.AnnualSalary), s.AnnualSalary.ToString() },
                    { nameof(s.HourlyRate), s.HourlyRate.ToString() },
                }))
                .WithErrorCode("CF_AnnualSalary_04");

            // This rule and the next three split on the same lookup, so each record meets one rule
            // per field. Permanent types must specify weekly hours and weeks per year, and other
            // types must leave them unspecified.
            When(x => RuleLookupValues.PermanentContractTypes.Contains(x.ContractType), () =>
            {
                RuleFor(x => x.WeekContractedHoursSpecified)
                    .Equal(true)
                    .WithErrorCode("CF_WeeklyContractedHours_01");
            });

            When(x => !RuleLookupValues.PermanentContractTypes.Contains(x.ContractType), () =>
            {
                RuleFor(x => x.WeekContractedHoursSpecified)
                    .Equal(false)
                    .WithErrorCode("CF_WeeklyContractedHours_02");
            });

            When(x => RuleLookupValues.PermanentContractTypes.Contains(x.ContractType), () =>
            {
                RuleFor(x => x.WeeksAYearContractedToWorkSpecified)
                    .Equal(true)
                    .WithErrorCode("CF_WeeksAYearContractedToWork_01");
            });

            When(x => !RuleLookupValues.PermanentContractTypes.Contains(x.ContractType), () =>
            {
                RuleFor(x => x.WeeksAYearContractedToWorkSpecified)
                    .Equal(false)
                    .WithErrorCode("CF_WeeksAYearContractedToWork_02");
            });
        }

        public void FieldBusinessRules()
        {
            // Each business rule runs only when its Specified flag is set, so a value that was
            // never supplied is not range-checked.
            When(s => s.AnnualSalarySpecified, () =>
            {
                RuleFor(s => s.AnnualSalary)
                .GreaterThanOrEqualTo(MinimumSalary)
                .WithErrorCode("BR_AnnualSalary_01")
                .WithState(s => BuildErrorMessageParameters(nameof(s.AnnualSalary), s.AnnualSalary))
                .WithSeverity(Severity.Warning);
            });

            When(s => s.HourlyRateSpecified, () =>
            {
                RuleFor(s => s.HourlyRate)
                .GreaterThanOrEqualTo(MinimumHourlyRate)
                .WithErrorCode("BR_HourlyRate_01")
                .WithState(s => BuildErrorMessageParameters(nameof(s.HourlyRate), s.HourlyRate))
                .WithSeverity(Severity.Warning);
            });

            When(s => s.WeekContractedHoursSpecified, () =>
            {
                RuleFor(s => s.WeekContractedHours)
                 .LessThanOrEqualTo(WarningWeekContractedHoursLimit)
                 .WithErrorCode("BR_WeekContractedHours_01")
                 .WithState(s => BuildErrorMessageParameters(nameof(s.WeekContractedHours), s.WeekContractedHours))
                 .WithSeverity(Severity.Warning);
            });

            // This rule has no WithSeverity, so it keeps FluentValidation's default error
            // severity, unlike the warning rule above.
            When(s => s.WeekContractedHoursSpecified, () =>
            {
                RuleFor(s => s.WeekContractedHours)
                .LessThanOrEqualTo(ErrorWeekContractedHoursLimit)
                .WithErrorCode("BR_WeekContractedHours_02")
                .WithState(s => BuildErrorMessageParameters(nameof(s.WeekContractedHours), s.WeekContractedHours));
            });

            When(s => s.WeeksAYearContractedToWorkSpecified, () =>
            {
                // The bounds are inclusive, so 1 and 53 pass while 0 or 54 fail at error severity.
                RuleFor(s => s.WeeksAYearContractedToWork)
                .InclusiveBetween(WeeksAYearContractedFrom, WeeksAYearContractedTo)
                .WithErrorCode("BR_WeeksAYearContractedToWork_01")
                .WithState(s => BuildErrorMessageParameters(nameof(s.WeeksAYearContractedToWork), s.WeeksAYearContractedToWork));
            });
        }

        public void StaffEntryToolExcludedRules()
        {
            // A missing contract type reads as 0, so it is passed to the lookup rather than skipped
            // here.
            RuleFor(s => IsValidLookup(ReferenceDataKeys.MainContractType, s.ContractType))
                .Equal(true)
                .WithErrorCode("BR_ContractType_01")
                .WithState(s => BuildErrorMessageParameters(nameof(s.ContractType), s.ContractType));

            // Unlike the business rules, this lookup has no Specified guard, so it runs for every
            // record.
            RuleFor(s => IsValidLookup(ReferenceDataKeys.PayRise, s.PayRise))
                .Equal(true)
                .WithErrorCode("BR_PayRise_01")
                .WithState(s => BuildErrorMessageParameters(nameof(s.PayRise), s.PayRise));
        }

        /// <inheritdoc/>
        protected override Dictionary<RuleSetNames, System.Action> ConfigureRuleSets()
        {
            // The keys are the rule set names, and each value is the method above that registers
            // that set's rules.
            return new Dictionary<RuleSetNames, System.Action>
            {
            { RuleSetNames.FieldDefinition, FieldDefinitionRules },
            { RuleSetNames.CrossField, CrossFieldValidationRules },
            { RuleSetNames.FieldBusiness, FieldBusinessRules },
            { RuleSetNames.StaffEntryToolExcluded, StaffEntryToolExcludedRules },
            };
        }
    }
}
