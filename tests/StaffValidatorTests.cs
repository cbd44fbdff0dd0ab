/*
 * Tests StaffValidator with its child validators, built by Staff() over the real reference data.
 * Each case starts from ValidTeacher and changes one or a few fields. The cases cover each rule
 * set, the message parameters carried as custom state, the severity tiers of FTE, the date and
 * sub-role rules, and whole-year durations checked against the bands of RuleLookupItemsList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.ValidationConstants;
using FluentValidation;
using Xunit;
using static BELBEFEN.DC.FEW.FileProcessingService.Tests.Validators;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    public class StaffValidatorTests
    {
        [Fact]
        public void ValidTeacherGivesNoError()
        {
            Assert.Empty(Codes(Staff(), ValidTeacher()));
        }

        [Fact]
        public void ReportsFaultsOfEverySetAndChildCodesOnlyWithChildValidators()
        {
            var record = ValidTeacher();
            record.LastName = null;
            record.ReasonForLeaving = 1;
            record.ReasonForLeavingSpecified = true;
            record.DateOfBirth = new DateTime(2015, 1, 1);
            record.Gender = 7;
            record.JobRole = new[] { record.JobRole[0], record.JobRole[0] };
            record.MainContract.WeeksAYearContractedToWork = 60;
            record.TeacherData.ParticipatedInDfEProgrammes[0].DfEProgramme = 99;
            // Each change aims at one staff code: a missing last name, a reason for leaving, a
            // birth date in 2015, gender 7 which has no lookup Id, and the same job role twice.
            // The 60 weeks and programme 99 are caught by the child validators.
            var staffCodes = new[] { "FD_LastName_MA", "CF_ReasonForLeaving_02", "BR_DateOfBirth_03", "BR_Gender_01", "CR_SubRole_01" };
            var childCodes = new[] { "BR_WeeksAYearContractedToWork_01", "BR_DfEProgramme_01" };

            var failures = Failures(Staff(), record);
            Assert.Equal(staffCodes.Concat(childCodes).OrderBy(c => c), failures.Select(f => f.ErrorCode).OrderBy(c => c));
            // The gender failure carries one parameter, Gender with value 7, as its custom state.
            var gender = Assert.Single(Assert.IsAssignableFrom<IEnumerable<IErrorMessageParameter>>(failures.Single(f => f.ErrorCode == "BR_Gender_01").CustomState));
            Assert.Equal(("Gender", "7"), (gender.PropertyName, gender.Value));

            // Running every set but ChildValidators leaves only the staff codes, so the child
            // validators run only under that set.
            var withoutChildren = AllRuleSets.Where(r => r != nameof(RuleSetNames.ChildValidators)).ToArray();
            Assert.Equal(staffCodes.OrderBy(c => c), Codes(Staff(), record, withoutChildren).OrderBy(c => c));
        }

        [Fact]
        public void MainRoleMayNotBeASubRoleAndNamesMustMatchTheirPattern()
        {
            var record = ValidTeacher();
            record.MainRole = 7;
            record.FirstName = "Ann2";

            var failures = Failures(Staff(), record);

            // Main role 7 equals the job role's sub-role 7, which CF_MainRole_06 reports with both
            // values; the first name Ann2 fails BR_FirstName_01.
            var mainRole = failures.Single(f => f.ErrorCode == "CF_MainRole_06");
            Assert.Equal(new[] { "MainRole=7", "SubRole=7" }, Parameters(mainRole.CustomState));
            Assert.Contains(failures, f => f.ErrorCode == "BR_FirstName_01");
        }

        /// <summary>
        /// FTE of 1.25 passes, 1.3 gives only the BR_FTE_01 warning, and 1.6 adds the BR_FTE_02
        /// error.
        /// </summary>
        [Theory]
        [InlineData(1.25, new string[0])]
        [InlineData(1.3, new[] { "BR_FTE_01" })]
        [InlineData(1.6, new[] { "BR_FTE_01", "BR_FTE_02" })]
        public void FteAboveTheWarningAndErrorTiers(decimal fte, string[] expected)
        {
            var record = ValidTeacher();
            record.FTE = fte;

            var failures = Failures(Staff(), record, nameof(RuleSetNames.FieldBusiness));

            Assert.Equal(expected, failures.Select(f => f.ErrorCode));
            Assert.Equal(expected.Select(c => c == "BR_FTE_01" ? Severity.Warning : Severity.Error), failures.Select(f => f.Severity));
        }

        /// <summary>
        /// The year runs from 1 August 2023 to 31 July 2024. An end date the day before the year
        /// gives _01, a date after its end gives _02, and 1 November 2024 adds _03 as well.
        /// </summary>
        [Theory]
        [InlineData("2023-07-31", new[] { "BR_EmploymentEndDate_01" })]
        [InlineData("2024-07-31", new string[0])]
        [InlineData("2024-10-31", new[] { "BR_EmploymentEndDate_02" })]
        [InlineData("2024-11-01", new[] { "BR_EmploymentEndDate_02", "BR_EmploymentEndDate_03" })]
        public void EmploymentEndDateWithinTheYearOrUpToThreeMonthsAfter(string endDate, string[] expected)
        {
            var record = ValidTeacher();
            record.EmploymentEndDate = DateTime.Parse(endDate);
            record.EmploymentEndDateSpecified = true;
            record.ReasonForLeaving = 1;
            record.ReasonForLeavingSpecified = true;

            Assert.Equal(expected, Codes(Staff(), record, nameof(RuleSetNames.FieldBusiness)));
        }

        [Fact]
        public void SubRoleMustBelongToItsRoleBothWays()
        {
            var record = ValidTeacher();
            record.JobRole = new[] { new MessageStaffDataJobRole { Role = 3, SubRole = 4 }, new MessageStaffDataJobRole { Role = 3, SubRole = 7 } };

            // Sub-role 4 under role 3 fails in both directions, as not a teacher sub-role and as a
            // manager sub-role outside the manager role, and each failure names JobRole 3 and
            // SubRole 4. The second entry, role 3 with sub-role 7, passes.
            var failures = Failures(Staff(), record, nameof(RuleSetNames.CrossField));

            Assert.Equal(new[] { "CF_SubRole_Manager_02", "CF_SubRole_Teacher_01" }, failures.Select(f => f.ErrorCode).OrderBy(c => c));
            Assert.Equal(new[] { "JobRole=3", "SubRole=4" }, Parameters(failures.Single(f => f.ErrorCode == "CF_SubRole_Teacher_01").CustomState));
            Assert.Equal(new[] { "JobRole=3", "SubRole=4" }, Parameters(failures.Single(f => f.ErrorCode == "CF_SubRole_Manager_02").CustomState));
        }

        [Fact]
        public void DurationsAreCountedInWholeYearsAgainstTheirBands()
        {
            var staff = Staff();
            // Whole years run from the start date to the end date if one is given, otherwise to
            // the year end. From 1 September 2015, that is 4 years to 31 July 2020 and 8 years to
            // 31 July 2024, since 1 September 2024 would make 9. A start on 1 August 2024 gives
            // -1.
            Assert.Equal(-1, staff.CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, new DateTime(2024, 8, 1), default));
            Assert.Equal(4, staff.CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, new DateTime(2015, 9, 1), new DateTime(2020, 7, 31)));
            Assert.Equal(8, staff.CalculateDifferenceBasedOnEmploymentStartDate(RuleLookupValues.AcademicYearEnd, new DateTime(2015, 9, 1), default));

            var record = ValidTeacher();
            record.CurrentPositionDuration = 5;
            record.FurtherEducationDuration = 2;

            // Code 5 covers 11 to 70 years and code 2 covers 1 to 2; the valid record's years fall
            // outside both bands, so both _02 codes follow.
            Assert.Equal(new[] { "BR_CurrentPositionDuration_02", "BR_FurtherEducationDuration_02" }, Codes(staff, record, nameof(RuleSetNames.FieldBusiness)));
        }

        /// <summary>
        /// Formats a failure's custom state as Name=Value strings; the cast expects the state to
        /// hold message parameters.
        /// </summary>
        private static IEnumerable<string> Parameters(object state)
            => ((IEnumerable<IErrorMessageParameter>)state).Select(p => $"{p.PropertyName}={p.Value}");
    }
}
