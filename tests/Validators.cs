/*
 * Supplies shared test fixtures for the staff validators. One reference data cache and one key set
 * are created when the class is first used, and the factory methods build validators around them.
 * The helper methods then run a validator over a record with chosen rule sets and return the
 * failures or just their error codes. Staff() calls Teacher(), so every staff validator gets its
 * own nested teacher validator, but all of them share Cache and Keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.JobRole;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.MainContract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Staff;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Teacher;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData;
using FluentValidation;
using FluentValidation.Results;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    /// <summary>
    /// Builds the validators over the shipped reference data, joined as the example joins them,
    /// and a valid teacher record for the tests to spoil.
    /// </summary>
    internal static class Validators
    {
        /// <summary>
        /// A single key instance is passed to every validator built here.
        /// </summary>
        public static readonly ReferenceDataKeys Keys = new ReferenceDataKeys();

        /// <summary>
        /// The reference data is loaded once per test run rather than once per validator, and every
        /// factory method below reuses it.
        /// </summary>
        public static readonly ReferenceDataCache Cache = new ReferenceDataCache(ReferenceDataFiles.ReferenceData());

        /// <summary>
        /// The builder returns one comma-separated string of rule set names, which is split here
        /// into the array that Failures falls back to.
        /// </summary>
        public static readonly string[] AllRuleSets = new RuleSetNameBuilder().IncludeAllRuleSets().Build().Split(',');

        /// <summary>
        /// Each call builds a new validator and loads a new campus cache from the campus file,
        /// while the other reference data stays shared.
        /// </summary>
        public static StaffValidator Staff() => new StaffValidator(
            Cache,
            Keys,
            new CampusIdReferenceDataCache(ReferenceDataFiles.Campuses()),
            new JobRoleValidator(Cache, Keys),
            Teacher(),
            new MainContractRulesValidator(Cache, Keys));

        public static TeacherValidator Teacher() => new TeacherValidator(new ParticipatedInDfEProgrammesValidator(Cache, Keys), Cache, Keys);

        /// <summary>
        /// With no rule sets given, every rule set runs, so Failures(v, item) checks everything and
        /// Failures(v, item, "X") checks only "X". A record that passes gives an empty list.
        /// </summary>
        public static List<ValidationFailure> Failures<T>(IValidator<T> validator, T item, params string[] ruleSets)
            => validator.Validate(item, options => options.IncludeRuleSets(ruleSets.Length == 0 ? AllRuleSets : ruleSets)).Errors;

        /// <summary>
        /// The codes keep the order of the failures, and duplicates are kept.
        /// </summary>
        public static List<string> Codes<T>(IValidator<T> validator, T item, params string[] ruleSets)
            => Failures(validator, item, ruleSets).Select(failure => failure.ErrorCode).ToList();

        /// <summary>
        /// Each call returns a new object, so a test can change fields without touching other
        /// tests. Each value with a matching Specified flag has that flag set to true.
        /// </summary>
        public static MessageStaffData ValidTeacher() => new MessageStaffData
        {
            CampusID = "MAIN01",
            FirstName = "Ann",
            LastName = "Smith",
            DateOfBirth = new DateTime(1980, 5, 1),
            Gender = 1,
            Ethnicity = 1,
            Disability = 2,
            JobRole = new[] { new MessageStaffDataJobRole { Role = 3, SubRole = 7 } },
            MainRole = 8,
            MostSeniorLeader = 2,
            FTE = 1.0M,
            FTESpecified = true,
            TeacherData = new MessageStaffDataTeacherData
            {
                MainSubjectTaught = 1,
                HighestQualificationTaught = 1,
                HighestQualificationEnglish = 1,
                HighestQualificationMaths = 1,
                HighestTeachingQualification = 10,
                ProfessionalTeachingStatus = 1,
                ParticipatedInDfEProgrammes = new[] { new MessageStaffDataTeacherDataParticipatedInDfEProgrammes { DfEProgramme = 1 } },
                IndustryExperienceDuration = 1,
                CurrentIndustryExperience = 1
            },
            NumberContracts = 1,
            MainContract = new MessageStaffDataMainContract
            {
                AnnualSalary = 30000,
                AnnualSalarySpecified = true,
                PayRise = 1,
                WeekContractedHours = 37,
                WeekContractedHoursSpecified = true,
                WeeksAYearContractedToWork = 52,
                WeeksAYearContractedToWorkSpecified = true,
                ContractType = 1
            },
            EmploymentStartDate = new DateTime(2015, 9, 1),
            CurrentPositionDuration = 4,
            FurtherEducationDuration = 4
        };
    }
}
