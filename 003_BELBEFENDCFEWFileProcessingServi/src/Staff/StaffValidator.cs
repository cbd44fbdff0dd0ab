/*
 * Validates one staff record, a MessageStaffData, with FluentValidation rules sorted into named
 * rule sets. The constructor registers the child-validator set at once, and ConfigureRuleSets maps
 * the other five set names to the methods that declare their rules. Each rule carries an error
 * code and sometimes a Warning severity. Many also carry state built by
 * BuildErrorMessageParameters, which names the offending values. Reference-data checks go through
 * IsValidLookup, the campus cache and RuleLookupValues or RuleLookupItemsList. The private helpers
 * at the end pick out role and sub-role mismatches, duplicate sub-roles and whole-year employment
 * spans for those rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Extensions;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using BELBEFEN.DC.FEW.ValidationConstants;
using FluentValidation;
using FluentValidation.Validators;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Staff
{
    public class StaffValidator : AbstractFileValidationValidator<MessageStaffData>
    {
        // Warning & Error FTE Data
        private static readonly decimal WarningFTEValue = 1.25M;

        /// <summary>
        /// FTE has two thresholds. Above the warning value of 1.25 raises BR_FTE_01 as a warning,
        /// and above 1.50 also raises BR_FTE_02 as an error. For example, 1.3 gives only the
        /// warning, and 1.6 gives both.
        /// </summary>
        private static readonly decimal ErrorFTEValue = 1.50M;

        // Contract Salary or Hourly Rate Data
        private const int MostSeniorLeaderSalaryMax = 1000000;
        /// <summary>
        /// Annual salary caps are chosen by the set MainRole falls in. Senior-leader sub-roles use
        /// the 1,000,000 cap, manager sub-roles 500,000, and teacher, support and administration
        /// sub-roles share 100,000. Breaching a cap is only a warning.
        /// </summary>
        private const int ManagerSalaryMax = 500000;
        private const int TeacherSalaryMax = 100000;

        /// <summary>
        /// Hourly rate caps follow the same grouping as the salary caps (513, 257 and 52), and a
        /// breach is likewise only a warning.
        /// </summary>
        private const int MostSeniorLeaderHourlyRateMax = 513;
        private const int ManagerHourlyRateMax = 257;
        private const int TeacherHourlyRateMax = 52;

        /// <summary>
        /// Answers whether a campus identifier is valid for the academic year start, and is used by
        /// BR_CampId_02.
        /// </summary>
        private readonly ICampusIdReferenceDataCache _campusIdReferenceDataCache;

        /// <summary>
        /// Validators for the nested job roles, teacher data and main contract, applied in the
        /// ChildValidators rule set.
        /// </summary>
        private readonly IValidator<MessageStaffDataJobRole> _roleValidator;
        private readonly IValidator<MessageStaffDataTeacherData> _teacherValidator;
        private readonly IValidator<MessageStaffDataMainContract> _contractValidator;

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffValidator"/> class.
        /// </summary>
        /// <param name="referenceDataCache">The reference data cache.</param>
        /// <param name="referenceDataKeys">The reference data keys.</param>
        public StaffValidator(
            IReferenceDataCache referenceDataCache,
            IReferenceDataKeys referenceDataKeys,
            ICampusIdReferenceDataCache campusIdReferenceDataCache,
            IValidator<MessageStaffDataJobRole> roleValidator,
            IValidator<MessageStaffDataTeacherData> teacherValidator,
            IValidator<MessageStaffDataMainContract> contractValidator)
            : base(referenceDataCache, referenceDataKeys)
        {
            // The fields must be assigned before the RuleSet call below, because that call runs
            // ChildValidatorRules at once. The rules would otherwise be built with null
            // validators.
            _campusIdReferenceDataCache = campusIdReferenceDataCache;

            _roleValidator = roleValidator;
            _teacherValidator = teacherValidator;
            _contractValidator = contractValidator;

            // Child validators are registered here directly under the ChildValidators name rather
            // than through ConfigureRuleSets. FluentValidation runs the action immediately and
            // files every rule it declares under that set name.
            RuleSet(RuleSetNames.ChildValidators.ToString(), ChildValidatorRules);
        }

        /// <summary>
        /// Hands each nested part of the record to its own validator, so their failures appear
        /// alongside this record's. FluentValidation does not invoke a child validator for a null
        /// property. Missing TeacherData or MainContract is left to the required-field and
        /// cross-field rules.
        /// </summary>
        public void ChildValidatorRules()
        {
            // RuleForEach runs the role validator once per element of the JobRole array, so each
            // job role is checked on its own.
            RuleForEach(s => s.JobRole)
                .SetValidator(_roleValidator);

            RuleFor(s => s.TeacherData)
                .SetValidator(_teacherValidator);

            RuleFor(s => s.MainContract)
                .SetValidator(_contractValidator);
        }

        /// <summary>
        /// Required-field checks, each failing only when the property is null. A present but empty
        /// value passes here and is left to the business rules, such as the name regexes.
        /// </summary>
        public void FieldDefinitionRules()
        {
            RuleFor(afr => afr.FirstName)
            .NotNull()
            .WithErrorCode("FD_FirstName_MA");

            RuleFor(afr => afr.LastName)
                .NotNull()
                .WithErrorCode("FD_LastName_MA");

            RuleFor(afr => afr.MainRole)
                .NotNull()
                .WithErrorCode("FD_MainRole_MA");

            RuleFor(afr => afr.NumberContracts)
                .NotNull()
                .WithErrorCode("FD_NumberContracts_MA");

            RuleFor(afr => afr.MainContract)
                .NotNull()
                .WithErrorCode("FD_MainContract_ME");
        }

        public void CrossFieldValidationRules()
        {
            // The most senior leader flag of 1 requires at least one job role with the senior leader
            // role code.
            When(x => x.JobRole != null && x.MostSeniorLeader == 1, () =>
            {
                // Projects the record to a single boolean, whether any job role has the
                // SeniorLeader role code, and requires it to be true. A record flagged as most
                // senior leader with no job roles at all is skipped by the condition above rather
                // than failed here.
                RuleFor(x => x.JobRole.Any(y => y.Role == (int)JobRoleIdentifier.SeniorLeader))
                    .Equal(true)
                    .WithErrorCode("CF_MostSeniorLeader_01");
            });

            When(x => x.JobRole != null, () =>
            {
                // The rule targets the job roles whose SubRole equals MainRole, and NotExists from
                // the project's rule extensions decides the outcome. On failure the state lists
                // every sub-role on the record, not only the matching ones, so the message shows
                // the full set.
                RuleFor(x => x.JobRole.Where(y => y.SubRole == x.MainRole))
                    .NotExists()
                    .WithErrorCode("CF_MainRole_06")
                    .WithState(s =>
                        BuildErrorMessageParameters(new Dictionary<string, string>
                        {
                            { RuleParameterKeys.MainRole.ToString(), s.MainRole.ToString() },
                            { RuleParameterKeys.SubRole.ToString(), GetSubRoles(s.JobRole) }
                        }));
            });

            // Together with CF_FTE_02 this keeps FTE present exactly when the main contract type
            // is permanent. A missing FTE on a permanent contract fails here, and an FTE on a
            // non-permanent contract fails below. Both are skipped when there is no main contract.
            When(x => x.FTESpecified == false && x.MainContract != null, () =>
            {
                RuleFor(x =>
                    RuleLookupValues.PermanentContractTypes.Contains(x.MainContract.ContractType))
                    .Equal(false)
                    .WithErrorCode("CF_FTE_01");
            });

            When(x => x.FTESpecified && x.MainContract != null, () =>
            {
                RuleFor(x =>
                        RuleLookupValues.PermanentContractTypes.Contains(x.MainContract.ContractType))
                    .Equal(true)
                    .WithErrorCode("CF_FTE_02");
            });

            When(x => x.EmploymentEndDateSpecified, () =>
            {
                // Only calendar dates are compared, so a start and end on the same day pass
                // whatever their time parts. The rule is skipped when no end date is given.
                RuleFor(x => x.EmploymentStartDate.Date)
                    .LessThanOrEqualTo(x => x.EmploymentEndDate.Date)
                    .WithErrorCode("CF_EmploymentEndDate_01")
                    .WithState(s => BuildErrorMessageParameters(
                        new Dictionary<string, string>
                        {
                            { RuleParameterKeys.EmploymentStartDate.ToString(), s.EmploymentStartDate.ToString() },
                            { RuleParameterKeys.EmploymentEndDate.ToString(), s.EmploymentEndDate.ToString() }
                        }));
            });

            // MainRole is matched against the sub-role lookup sets to pick which salary and
            // hourly-rate caps apply. The MainContract null check in the condition prevents
            // dereferencing a missing contract inside the rule.
            When(x => RuleLookupValues.SeniorLeaderSubRoles.Contains(x.MainRole) && x.MainContract != null, () =>
            {
                RuleFor(x => x.MainContract.AnnualSalary)
                    .LessThanOrEqualTo(MostSeniorLeaderSalaryMax)
                    .WithSeverity(Severity.Warning)
                    .WithErrorCode("CF_AnnualSalary_01")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.AnnualSalary.ToString(), s.MainContract.AnnualSalary.ToString() },
                        { RuleParameterKeys.MainRole.ToString(), s.MainRole.ToString() },
                    }));

                RuleFor(x => x.MainContract.HourlyRate)
                    .LessThanOrEqualTo(MostSeniorLeaderHourlyRateMax)
                    .WithSeverity(Severity.Warning)
                    .WithErrorCode("CF_HourlyRate_01")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.HourlyRate.ToString(), s.MainContract.HourlyRate));
            });

            // Manager sub-roles get the middle caps, 500,000 salary and 257 hourly. As with the
            // other bands, a breach is only a warning.
            When(x => RuleLookupValues.ManagerSubRoles.Contains(x.MainRole) && x.MainContract != null, () =>
            {
                RuleFor(x => x.MainContract.AnnualSalary)
                    .LessThanOrEqualTo(ManagerSalaryMax)
                    .WithSeverity(Severity.Warning)
                    .WithErrorCode("CF_AnnualSalary_02")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.AnnualSalary.ToString(), s.MainContract.AnnualSalary));

                RuleFor(x => x.MainContract.HourlyRate)
                    .LessThanOrEqualTo(ManagerHourlyRateMax)
                    .WithSeverity(Severity.Warning)
                    .WithErrorCode("CF_HourlyRate_02")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.HourlyRate.ToString(), s.MainContract.HourlyRate));
            });

            // Teacher, support and administration main roles all share the lowest caps, 100,000
            // salary and 52 hourly.
            When(x => (RuleLookupValues.TeacherSubRoles.Contains(x.MainRole) ||
                        RuleLookupValues.SupportSubRoles.Contains(x.MainRole) ||
                        RuleLookupValues.AdministrationSubRoles.Contains(x.MainRole)) && x.MainContract != null, () =>
            {
                RuleFor(x => x.MainContract.AnnualSalary)
                    .LessThanOrEqualTo(TeacherSalaryMax)
                    .WithSeverity(Severity.Warning)
                    .WithErrorCode("CF_AnnualSalary_03")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.AnnualSalary.ToString(), s.MainContract.AnnualSalary));

                RuleFor(x => x.MainContract.HourlyRate)
                    .LessThanOrEqualTo(TeacherHourlyRateMax)
                    .WithSeverity(Severity.Warning)
                    .WithErrorCode("CF_HourlyRate_03")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.HourlyRate.ToString(), s.MainContract.HourlyRate));
            });

            // With CF_ReasonForLeaving_02 this ties the two fields together. An end date is
            // allowed only with a reason for leaving, and a reason requires an end date.
            When(x => !x.ReasonForLeavingSpecified, () =>
            {
                RuleFor(x => x.EmploymentEndDateSpecified)
                    .Equal(false)
                    .WithErrorCode("CF_ReasonForLeaving_01");
            });

            When(x => x.ReasonForLeavingSpecified, () =>
            {
                RuleFor(x => x.EmploymentEndDateSpecified)
                    .Equal(true)
                    .WithErrorCode("CF_ReasonForLeaving_02");
            });

            // Each role family has a pair of checks. The _01 rule fails when a job role with that
            // role code has a sub-role outside the family's set. The _02 rule fails when a
            // sub-role from the family's set sits under a different role code. For example,
            // Role=Teacher with a manager sub-role fails CF_SubRole_Teacher_01 and also
            // CF_SubRole_Manager_02.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == (int)JobRoleIdentifier.SeniorLeader), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithInvalidSubRoles(jobRoles, (int)JobRoleIdentifier.SeniorLeader, RuleLookupValues.SeniorLeaderSubRoles).Any())
                    .WithErrorCode("CF_SubRole_SeniorLeader_01")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.JobRole.ToString(), ((int)JobRoleIdentifier.SeniorLeader).ToString() },
                        { RuleParameterKeys.SubRole.ToString(), BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, (int)JobRoleIdentifier.SeniorLeader, RuleLookupValues.SeniorLeaderSubRoles) }
                    }));
            });

            // The state lists the role codes and sub-roles of the mismatched job roles in matching
            // order, each joined with commas.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.SeniorLeaderSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, (int)JobRoleIdentifier.SeniorLeader, RuleLookupValues.SeniorLeaderSubRoles).Any())
                    .WithErrorCode("CF_SubRole_SeniorLeader_02")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        {
                            RuleParameterKeys.JobRole.ToString(),
                            BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.SeniorLeader, RuleLookupValues.SeniorLeaderSubRoles)
                        },
                        {
                            RuleParameterKeys.SubRole.ToString(),
                            BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.SeniorLeader, RuleLookupValues.SeniorLeaderSubRoles)
                        }
                    }));
            });

            // Same pair of role and sub-role checks as the senior leader block, for the Manager
            // role code and ManagerSubRoles.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == (int)JobRoleIdentifier.Manager), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithInvalidSubRoles(jobRoles, (int)JobRoleIdentifier.Manager, RuleLookupValues.ManagerSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Manager_01")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.JobRole.ToString(), ((int)JobRoleIdentifier.Manager).ToString() },
                        { RuleParameterKeys.SubRole.ToString(), BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, (int)JobRoleIdentifier.Manager, RuleLookupValues.ManagerSubRoles) }
                    }));
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.ManagerSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, (int)JobRoleIdentifier.Manager, RuleLookupValues.ManagerSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Manager_02")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        {
                            RuleParameterKeys.JobRole.ToString(),
                            BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Manager, RuleLookupValues.ManagerSubRoles)
                        },
                        {
                            RuleParameterKeys.SubRole.ToString(),
                            BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Manager, RuleLookupValues.ManagerSubRoles)
                        }
                    }));
            });

            // Same pair of role and sub-role checks, for the Teacher role code and
            // TeacherSubRoles.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == (int)JobRoleIdentifier.Teacher), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithInvalidSubRoles(jobRoles, (int)JobRoleIdentifier.Teacher, RuleLookupValues.TeacherSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Teacher_01")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.JobRole.ToString(), ((int)JobRoleIdentifier.Teacher).ToString() },
                        { RuleParameterKeys.SubRole.ToString(), BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, (int)JobRoleIdentifier.Teacher, RuleLookupValues.TeacherSubRoles) }
                    }));
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.TeacherSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, (int)JobRoleIdentifier.Teacher, RuleLookupValues.TeacherSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Teacher_02")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        {
                            RuleParameterKeys.JobRole.ToString(),
                            BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Teacher, RuleLookupValues.TeacherSubRoles)
                        },
                        {
                            RuleParameterKeys.SubRole.ToString(),
                            BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Teacher, RuleLookupValues.TeacherSubRoles)
                        }
                    }));
            });

            // Same pair of role and sub-role checks, for the Support role code and
            // SupportSubRoles.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == (int)JobRoleIdentifier.Support), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithInvalidSubRoles(jobRoles, (int)JobRoleIdentifier.Support, RuleLookupValues.SupportSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Support_01")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.JobRole.ToString(), ((int)JobRoleIdentifier.Support).ToString() },
                        { RuleParameterKeys.SubRole.ToString(), BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, (int)JobRoleIdentifier.Support, RuleLookupValues.SupportSubRoles) }
                    }));
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.SupportSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, (int)JobRoleIdentifier.Support, RuleLookupValues.SupportSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Support_02")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        {
                            RuleParameterKeys.JobRole.ToString(),
                            BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Support, RuleLookupValues.SupportSubRoles)
                        },
                        {
                            RuleParameterKeys.SubRole.ToString(),
                            BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Support, RuleLookupValues.SupportSubRoles)
                        }
                    }));
            });

            // Same pair of role and sub-role checks, for the Administration role code and
            // AdministrationSubRoles.
            When(x => x.JobRole != null && x.JobRole.Any(jobRole => jobRole.Role == (int)JobRoleIdentifier.Administration), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithInvalidSubRoles(jobRoles, (int)JobRoleIdentifier.Administration, RuleLookupValues.AdministrationSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Administration_01")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.JobRole.ToString(), ((int)JobRoleIdentifier.Administration).ToString() },
                        { RuleParameterKeys.SubRole.ToString(), BuildSubRoleErrorParametersForInvalidSubRoles(s.JobRole, (int)JobRoleIdentifier.Administration, RuleLookupValues.AdministrationSubRoles) }
                    }));
            });

            When(x => x.JobRole != null && x.JobRole.Any(jobRole => RuleLookupValues.AdministrationSubRoles.Contains(jobRole.SubRole)), () =>
            {
                RuleFor(x => x.JobRole)
                    .Must(jobRoles =>
                        !GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, (int)JobRoleIdentifier.Administration, RuleLookupValues.AdministrationSubRoles).Any())
                    .WithErrorCode("CF_SubRole_Administration_02")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        {
                            RuleParameterKeys.JobRole.ToString(),
                            BuildJobRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Administration, RuleLookupValues.AdministrationSubRoles)
                        },
                        {
                            RuleParameterKeys.SubRole.ToString(),
                            BuildSubRoleErrorParametersForInvalidJobRoles(s.JobRole, (int)JobRoleIdentifier.Administration, RuleLookupValues.AdministrationSubRoles)
                        }
                    }));
            });

            // When the record has a teacher job role and teacher data, the programmes list must be
            // present. The condition's TeacherData check keeps the rule from dereferencing null.
            When(x => x.JobRole != null && x.JobRole.Any(r => r.Role == (int)JobRoleIdentifier.Teacher) && x.TeacherData != null, () =>
            {
                RuleFor(x => x.TeacherData.ParticipatedInDfEProgrammes)
                    .NotNull()
                    .WithErrorCode("CF_ParticpatedInDfEProgrammes_01")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.ParticipatedInDfEProgrammes.ToString(), string.Empty));
            });

            // This condition is the complement of the teacher test above. A null JobRole or an
            // empty array counts as having no teacher role, because All returns true on an empty
            // sequence. In that case any programmes list is an error.
            When(x => (x.JobRole == null || x.JobRole.All(r => r.Role != (int)JobRoleIdentifier.Teacher)) && x.TeacherData != null, () =>
            {
                // The state delegate runs only when the rule fails, which means the list is
                // non-null. GetDfEProgrammesParticipatedIn is therefore never handed null here.
                RuleFor(x => x.TeacherData.ParticipatedInDfEProgrammes)
                    .Null()
                    .WithErrorCode("CF_ParticpatedInDfEProgrammes_02")
                    .WithState(s => BuildErrorMessageParameters(new Dictionary<string, string>
                    {
                        { RuleParameterKeys.ParticipatedInDfEProgrammes.ToString(), GetDfEProgrammesParticipatedIn(s.TeacherData.ParticipatedInDfEProgrammes) }
                    }));
            });
        }

        /// <summary>
        /// Reference-data and presence rules kept in their own set so a caller can leave them out.
        /// Each IsValidLookup call checks the field's value against the reference list under the
        /// given key.
        /// </summary>
        public void StaffEntryToolExcludedRules()
        {
            RuleFor(s => IsValidLookup(ReferenceDataKeys.GenderFieldKey, s.Gender))
                .Equal(true)
                .WithErrorCode("BR_Gender_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.Gender.ToString(), s.Gender));

            RuleFor(s => IsValidLookup(ReferenceDataKeys.EthnicityFieldKey, s.Ethnicity))
                .Equal(true)
                .WithErrorCode("BR_Ethnicity_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.Ethnicity.ToString(), s.Ethnicity));

            RuleFor(s => IsValidLookup(ReferenceDataKeys.DisabilityFieldKey, s.Disability))
                .Equal(true)
                .WithErrorCode("BR_Disability_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.Disability.ToString(), s.Disability));

            // MainRole is checked against the sub-role reference list. This fits the cross-field
            // rules, which compare MainRole with the sub-role sets and with job-role SubRole
            // values.
            RuleFor(s => IsValidLookup(ReferenceDataKeys.SubRoleFieldKey, s.MainRole))
                .Equal(true)
                .WithErrorCode("BR_MainRole_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.MainRole.ToString(), s.MainRole));

            RuleFor(s => IsValidLookup(ReferenceDataKeys.MostSeniorLeaderFieldKey, s.MostSeniorLeader))
                .Equal(true)
                .WithErrorCode("BR_MostSeniorLeader_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.MostSeniorLeader.ToString(), s.MostSeniorLeader));

            RuleFor(s => IsValidLookup(ReferenceDataKeys.CurrentPositionDuration, s.CurrentPositionDuration))
                .Equal(true)
                .WithErrorCode("BR_CurrentPositionDuration_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.CurrentPositionDuration.ToString(), s.CurrentPositionDuration));

            RuleFor(s => IsValidLookup(ReferenceDataKeys.FurtherEducationDuration, s.FurtherEducationDuration))
                .Equal(true)
                .WithErrorCode("BR_FurtherEducationDuration_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.FurtherEducationDuration.ToString(), s.FurtherEducationDuration));

            RuleFor(s => IsValidLookup(ReferenceDataKeys.NumberContracts, s.NumberContracts))
                .Equal(true)
                .WithErrorCode("BR_NumberContracts_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.NumberContracts.ToString(), s.NumberContracts));

            // Job roles are required only in this set, which is why the cross-field rules guard
            // every JobRole access against null.
            RuleFor(afr => afr.JobRole)
                .NotNull()
                .WithErrorCode("FD_Role_MA");

            // Teacher data is required exactly when some job role has the Teacher role code. The
            // block below forbids it otherwise, using the same empty-or-null handling as
            // CF_ParticpatedInDfEProgrammes_02.
            When(x => x.JobRole != null && x.JobRole.Any(r => r.Role == (int)JobRoleIdentifier.Teacher), () =>
            {
                RuleFor(x => x.TeacherData)
                    .NotNull()
                    .WithErrorCode("CF_TeacherData_01");
            });

            When(x => x.JobRole == null || x.JobRole.All(r => r.Role != (int)JobRoleIdentifier.Teacher), () =>
            {
                RuleFor(x => x.TeacherData)
                    .Null()
                    .WithErrorCode("CF_TeacherData_02");
            });
        }

        /// <summary>
        /// Single-field range and format rules, mostly measured against the academic year start and
        /// end from RuleLookupValues.
        /// </summary>
        public void FieldBusinessRules()
        {
            // Both campus rules run only when a campus ID is given. The format is checked by regex
            // and existence by the reference cache for the academic year start, and a malformed ID
            // can fail both.
            When(s => s.CampusID != null, () =>
            {
                RuleFor(l => l.CampusID)
                   .MatchesRegex(Regexes.CampId)
                   .WithErrorCode("BR_CampId_01")
                   .WithState(s => BuildErrorMessageParameters(RuleParameterKeys.CampusID.ToString(), s.CampusID));

                RuleFor(l => _campusIdReferenceDataCache.IsValidCampusId(l.CampusID, RuleLookupValues.AcademicYearStart))
                    .Equal(true)
                    .WithErrorCode("BR_CampId_02")
                    .WithState(s => BuildErrorMessageParameters(RuleParameterKeys.CampusID.ToString(), s.CampusID));
            });

            // FluentValidation's regex validator passes null values, so a missing first name is
            // reported only by FD_FirstName_MA.
            RuleFor(l => l.FirstName)
                .MatchesRegex(Regexes.Name)
                .WithErrorCode("BR_FirstName_01")
                .WithState(s => BuildErrorMessageParameters(RuleParameterKeys.FirstName.ToString(), s.FirstName));

            // The explicit When makes the null skip visible. The regex validator would pass a null
            // last name anyway.
            RuleFor(l => l.LastName)
                .MatchesRegex(Regexes.Name)
                .When(s => s.LastName != null)
                .WithErrorCode("BR_LastName_01")
                .WithState(s => BuildErrorMessageParameters(RuleParameterKeys.LastName.ToString(), s.LastName));

            // Date of Birth Greater Than
            RuleFor(l => RuleLookupValues.AcademicYearStart.AddYears(-80) < l.DateOfBirth)
                .Equal(true)
                .WithSeverity(Severity.Warning)
                .WithErrorCode("BR_DateOfBirth_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.DateOfBirth.ToString(), s.DateOfBirth));

            // Date of Birth less Than
            RuleFor(l => RuleLookupValues.AcademicYearStart.AddYears(-100) < l.DateOfBirth)
                .Equal(true)
                .WithErrorCode("BR_DateOfBirth_02")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.DateOfBirth.ToString(), s.DateOfBirth));

            // Date of birth has three bounds. Born on or before 80 years before the year start is
            // a warning, and on or before 100 years before is an error, since both comparisons are
            // strict. Born after 16 years before the year end is an error, meaning the person is
            // under 16 at year end. For example, someone exactly 80 on the year-start date equals
            // the bound and gets the warning.
            RuleFor(l => RuleLookupValues.AcademicYearEnd.AddYears(-16) >= l.DateOfBirth)
                .Equal(true)
                .WithErrorCode("BR_DateOfBirth_03")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.DateOfBirth.ToString(), s.DateOfBirth));

            // FTE limits apply only when an FTE was supplied. Its presence itself is governed by
            // the contract type in CF_FTE_01 and CF_FTE_02.
            When(s => s.FTESpecified, () =>
            {
                // Values up to and including 1.25 pass, and anything above raises only a warning.
                RuleFor(s => s.FTE)
                .LessThanOrEqualTo(WarningFTEValue)
                .WithSeverity(Severity.Warning)
                .WithErrorCode("BR_FTE_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.FTE.ToString(), s.FTE));

                // Values above 1.50 are an error. They also trip the warning above, so one FTE can
                // yield both failures.
                RuleFor(s => s.FTE)
                .LessThanOrEqualTo(ErrorFTEValue)
                .WithErrorCode("BR_FTE_02")
                .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.FTE.ToString(), s.FTE));
            });

            // EmploymentStartDate
            RuleFor(s => s.EmploymentStartDate)
                .LessThanOrEqualTo(RuleLookupValues.AcademicYearEnd)
                .WithErrorCode("BR_EmploymentStartDate_02")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.EmploymentStartDate.ToString(), s.EmploymentStartDate));

            // The start date must lie between 70 years before the academic year start and the
            // academic year end, both inclusive.
            RuleFor(s => s.EmploymentStartDate)
                .GreaterThanOrEqualTo(RuleLookupValues.AcademicYearStart.AddYears(-70))
                .WithErrorCode("BR_EmploymentStartDate_03")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.EmploymentStartDate.ToString(), s.EmploymentStartDate));

            // End-date bounds apply only when an end date is given. It may not be before the
            // academic year start.
            When(s => s.EmploymentEndDateSpecified, () =>
            {
                // EmploymnetEndDate
                RuleFor(s => s.EmploymentEndDate)
                .GreaterThanOrEqualTo(RuleLookupValues.AcademicYearStart)
                .WithErrorCode("BR_EmploymentEndDate_01")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.EmploymentEndDate.ToString(), s.EmploymentEndDate));

                // Ending after the academic year end is a warning. Only an end more than three
                // months after the year end is an error (BR_EmploymentEndDate_03), so a date in
                // that three-month window gives the warning alone.
                RuleFor(s => s.EmploymentEndDate)
                .LessThanOrEqualTo(RuleLookupValues.AcademicYearEnd)
                .WithSeverity(Severity.Warning)
                .WithErrorCode("BR_EmploymentEndDate_02")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.EmploymentEndDate.ToString(), s.EmploymentEndDate));

                RuleFor(s => s.EmploymentEndDate)
                .LessThanOrEqualTo(RuleLookupValues.AcademicYearEnd.AddMonths(3))
                .WithErrorCode("BR_EmploymentEndDate_03")
                .WithState(s => BuildErrorMessageParameters(
                    RuleParameterKeys.EmploymentEndDate.ToString(), s.EmploymentEndDate));
            });

            // A reason for leaving is looked up in reference data only when present.
            When(s => s.ReasonForLeavingSpecified, () =>
            {
                RuleFor(s => IsValidLookup(ReferenceDataKeys.ReasonForLeaving, s.ReasonForLeaving))
                    .Equal(true)
                    .WithErrorCode("BR_ReasonForLeaving_01")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.ReasonForLeaving.ToString(), s.ReasonForLeaving));
            });

            // Zero or negative codes are skipped. The nested When also requires the code to exist
            // in the lookup list before GetLowerLimit is called, and FluentValidation applies both
            // conditions to the inner rule.
            When(s => s.CurrentPositionDuration > 0, () =>
            {
                When(s => RuleLookupItemsList.CheckWhetherLookupItemCodeExists(s.CurrentPositionDuration, (int)TypeOfSubject.CurrentPosition), () =>
                {
                    // Whole years in post must be at least the lower limit for the chosen duration
                    // code, or a warning is raised. A start after the academic year end gives -1,
                    // which fails against any lower limit of zero or more.
                    RuleFor(s =>
                        CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, s.EmploymentStartDate, s.EmploymentEndDate) >=
                        RuleLookupItemsList.GetLowerLimit(s.CurrentPositionDuration, (int)TypeOfSubject.CurrentPosition))
                        .Equal(true)
                        .WithSeverity(Severity.Warning)
                        .WithErrorCode("BR_CurrentPositionDuration_02")
                        .WithState(s => BuildErrorMessageParameters(RuleParameterKeys.CurrentPositionDuration.ToString(), s.CurrentPositionDuration));
                });
            });

            When(s => s.FurtherEducationDuration > 0, () =>
            {
                When(s => RuleLookupItemsList.CheckWhetherLookupItemCodeExists(s.FurtherEducationDuration, (int)TypeOfSubject.FurtherEducation), () =>
                {
                    // Comparing less than upper limit plus one means years at most equal to the
                    // upper limit. For example, an upper limit of 5 accepts 5 years and rejects 6,
                    // and this breach is an error.
                    RuleFor(s =>
                        CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, s.EmploymentStartDate, s.EmploymentEndDate) <
                        RuleLookupItemsList.GetUpperLimit(s.FurtherEducationDuration, (int)TypeOfSubject.FurtherEducation) + 1)
                        .Equal(true)
                        .WithErrorCode("BR_FurtherEducationDuration_02")
                        .WithState(s => BuildErrorMessageParameters(RuleParameterKeys.FurtherEducationDuration.ToString(), s.FurtherEducationDuration));
                });
            });
        }

        /// <summary>
        /// Returns the number of whole years employed, measured to the end date or, if that is not
        /// after the start, to the academic year end. The result is -1 when employment starts after
        /// the academic year end.
        /// </summary>
        public int CalculateDifferenceBasedOnEmploymentStartDate(DateTime academicYearEnd, DateTime employmentStartDate, DateTime employmentEndDate)
        {
            // A start after the year end has no span to measure, and the -1 sentinel feeds the
            // comparisons in FieldBusinessRules.
            if (employmentStartDate > academicYearEnd)
            {
                return -1;
            }

            // An end date equal to or earlier than the start, including a default DateTime, falls
            // through to measuring against the academic year end instead.
            if (employmentEndDate > employmentStartDate)
            {
                // Adding the span to DateTime.MinValue (year 1, January 1) and subtracting one
                // from the resulting year counts whole years. For example, a start in September
                // and an end 1825 days later lands in year 5, giving 4.
                return (DateTime.MinValue + (employmentEndDate - employmentStartDate)).Year - 1;
            }
            else
            {
                // Start is not after the academic year end here, so the span is never negative and
                // the year is at least 1, giving 0 or more.
                return (DateTime.MinValue + (academicYearEnd - employmentStartDate)).Year - 1;
            }
        }

        /// <summary>
        /// Record-wide rule against repeating a sub-role across a staff member's job roles.
        /// </summary>
        public void CrossRecordValidationRules()
        {
            When(s => s.JobRole != null, () =>
            {
                // Fails when any SubRole appears more than once. On failure the state lists each
                // repeated sub-role once, for example 3 for sub-roles 3, 5 and 3.
                RuleFor(x => x.JobRole)
                    .Must(jobRoles => !HasDuplicates(jobRoles))
                    .WithErrorCode("CR_SubRole_01")
                    .WithState(s => BuildErrorMessageParameters(
                        RuleParameterKeys.SubRole.ToString(),
                        string.Join(",",
                            s.JobRole.GroupBy(p => p.SubRole)
                            .Where(p => p.Count() > 1)
                            .Select(p => p.Key))));
            });
        }

        /// <summary>
        /// Configures the rule sets.
        /// </summary>
        /// <returns>
        /// A dictionary of ruleset name - rule configuration.
        /// </returns>
        protected override Dictionary<RuleSetNames, Action> ConfigureRuleSets()
        {
            // Maps each rule set name to the method declaring its rules. The child-validator set
            // is absent here because the constructor registers it.
            return new Dictionary<RuleSetNames, Action>
            {
                { RuleSetNames.FieldDefinition, FieldDefinitionRules },
                { RuleSetNames.CrossField, CrossFieldValidationRules },
                { RuleSetNames.FieldBusiness, FieldBusinessRules },
                { RuleSetNames.StaffEntryToolExcluded, StaffEntryToolExcludedRules },
                { RuleSetNames.CrossRecord, CrossRecordValidationRules }
            };
        }

        /// <summary>
        /// Comma-joins the sub-roles of job roles under the given role code whose sub-role is
        /// outside that role's set, for the _01 messages.
        /// </summary>
        private string BuildSubRoleErrorParametersForInvalidSubRoles(
            MessageStaffDataJobRole[] jobRoles,
            int roleCode,
            HashSet<int> subRoleCodes)
        {
            var invalidJobRoles =
                GetJobRolesWithInvalidSubRoles(jobRoles, roleCode, subRoleCodes);

            return string.Join(",", invalidJobRoles.Select(jobRole => jobRole.SubRole));
        }

        /// <summary>
        /// Selects job roles that carry the given role code but a sub-role not in the given set. An
        /// empty result means the role's sub-roles are all valid.
        /// </summary>
        private IEnumerable<MessageStaffDataJobRole>
            GetJobRolesWithInvalidSubRoles(MessageStaffDataJobRole[] jobRoles, int roleCode, HashSet<int> subRoleCodes)
            => jobRoles.Where(jobRole => jobRole.Role == roleCode && !subRoleCodes.Contains(jobRole.SubRole));

        /// <summary>
        /// Comma-joins the role codes of job roles that use one of this family's sub-roles under
        /// another role. The filter matches BuildSubRoleErrorParametersForInvalidJobRoles, so the
        /// two lists line up entry by entry.
        /// </summary>
        private string BuildJobRoleErrorParametersForInvalidJobRoles(
            MessageStaffDataJobRole[] jobRoles,
            int roleCode,
            HashSet<int> subRoleCodes)
        {
            var invalidJobRoles =
                GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, roleCode, subRoleCodes);

            return string.Join(",", invalidJobRoles.Select(jobRole => jobRole.Role));
        }

        private string BuildSubRoleErrorParametersForInvalidJobRoles(
            MessageStaffDataJobRole[] jobRoles,
            int roleCode,
            HashSet<int> subRoleCodes)
        {
            var invalidJobRoles =
                GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(jobRoles, roleCode, subRoleCodes);

            return string.Join(",", invalidJobRoles.Select(jobRole => jobRole.SubRole));
        }

        /// <summary>
        /// The reverse of GetJobRolesWithInvalidSubRoles. It keeps job roles whose sub-role belongs
        /// to the given set but whose role code differs from the one that owns that set.
        /// </summary>
        private IEnumerable<MessageStaffDataJobRole> GetJobRolesWithSubRolesNotContainedWithinSpecifiedRole(
            MessageStaffDataJobRole[] jobRoles,
            int roleCode,
            HashSet<int> subRoleCodes)
        {
            return jobRoles
                .Where(jobRole => subRoleCodes.Contains(jobRole.SubRole))
                .Where(jobRole => jobRole.Role != roleCode);
        }

        /// <summary>
        /// Comma-joins the programme codes of each participation entry for the
        /// CF_ParticpatedInDfEProgrammes_02 message.
        /// </summary>
        private string GetDfEProgrammesParticipatedIn(MessageStaffDataTeacherDataParticipatedInDfEProgrammes[] participatedInDfEProgrammes)
                    => string.Join(",", participatedInDfEProgrammes.Select(p => p.DfEProgramme));

        /// <summary>
        /// Comma-joins every job role's sub-role, in array order, for the CF_MainRole_06 message.
        /// </summary>
        private string GetSubRoles(MessageStaffDataJobRole[] jobRoles)
            => string.Join(",", jobRoles.Select(p => p.SubRole));

        /// <summary>
        /// Duplicates are judged by SubRole alone. Two job roles with different role codes but the
        /// same sub-role still count as duplicates.
        /// </summary>
        private bool HasDuplicates(MessageStaffDataJobRole[] jobRoles)
        {
            // Counting distinct sub-roles and comparing with the array length detects any repeat.
            // For example, sub-roles 3, 5 and 3 give 2 distinct against 3 entries, so the method
            // returns true.
            var distinctValues = jobRoles.Select(s => s.SubRole).Distinct().ToList();
            return !(jobRoles.Count() == distinctValues.Count);
        }
    }
}
