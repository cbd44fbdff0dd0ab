/*
 * Tests the child validators on their own, outside StaffValidator, against the reference data read
 * from the build output through the shared Cache and Keys. Each test builds one entry or record,
 * usually starting from ValidTeacher so that only the changed fields can fail. It compares the
 * error codes that Codes returns, in some cases restricted to one rule set.
 */
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.JobRole;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.MainContract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Teacher;
using Xunit;
using static BELBEFEN.DC.FEW.FileProcessingService.Tests.Validators;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    public class ChildValidatorTests
    {
        [Fact]
        public void JobRoleCodesAreLookedUp()
        {
            var validator = new JobRoleValidator(Cache, Keys);

            // Role 5 with sub-role 14 passes, while role 6 and sub-role 15 each fail their lookup,
            // so both codes appear in rule order.
            Assert.Empty(Codes(validator, new MessageStaffDataJobRole { Role = 5, SubRole = 14 }));
            Assert.Equal(new[] { "BR_Role_01", "BR_SubRole_01" }, Codes(validator, new MessageStaffDataJobRole { Role = 6, SubRole = 15 }));
        }

        [Fact]
        public void DfEProgrammeCodeIsLookedUp()
        {
            var validator = new ParticipatedInDfEProgrammesValidator(Cache, Keys);

            // Programme code 11 is held in the reference data and 5 is not.
            Assert.Empty(Codes(validator, new MessageStaffDataTeacherDataParticipatedInDfEProgrammes { DfEProgramme = 11 }));
            Assert.Equal(new[] { "BR_DfEProgramme_01" }, Codes(validator, new MessageStaffDataTeacherDataParticipatedInDfEProgrammes { DfEProgramme = 5 }));
        }

        /// <summary>
        /// Studied and funding must be given together, and both must agree with
        /// HighestTeachingQualification. Giving only one of the two yields a pair of codes, and
        /// giving both with qualification 11 instead of 13 yields one code for each field.
        /// </summary>
        [Theory]
        [InlineData(false, true, 13, new[] { "CF_TeacherQualificationFunding_05", "CF_TeacherQualificationStudied_01" })]
        [InlineData(true, false, 13, new[] { "CF_TeacherQualificationFunding_01", "CF_TeacherQualificationFunding_06" })]
        [InlineData(true, true, 11, new[] { "CF_TeacherQualificationFunding_02", "CF_TeacherQualificationStudied_02" })]
        [InlineData(true, true, 13, new string[0])]
        public void StudiedAndFundingGoTogetherAndWithTheTeachingQualification(bool studied, bool funding, int highestTeachingQualification, string[] expected)
        {
            var teacherData = ValidTeacher().TeacherData;
            teacherData.TeacherQualificationStudied = 1;
            teacherData.TeacherQualificationStudiedSpecified = studied;
            teacherData.TeacherQualificationFunding = 1;
            teacherData.TeacherQualificationFundingSpecified = funding;
            teacherData.HighestTeachingQualification = highestTeachingQualification;

            var codes = Codes(Teacher(), teacherData, "CrossField");
            // Sorted because the test fixes which codes appear, not the order in which the rules
            // report them.
            codes.Sort();

            Assert.Equal(expected, codes);
        }

        /// <summary>
        /// A single programme passes; 10 or 11 next to another programme gives _01 or _02, and a
        /// list that repeats 2 gives _03.
        /// </summary>
        [Theory]
        [InlineData(new[] { 1 }, new string[0])]
        [InlineData(new[] { 10, 1 }, new[] { "CR_ParticpatedInDfEProgrammes_01" })]
        [InlineData(new[] { 11, 2 }, new[] { "CR_ParticpatedInDfEProgrammes_02" })]
        [InlineData(new[] { 2, 3, 2 }, new[] { "CR_ParticpatedInDfEProgrammes_03" })]
        public void DfEProgrammesAcrossTheList(int[] programmes, string[] expected)
        {
            var teacherData = ValidTeacher().TeacherData;
            teacherData.ParticipatedInDfEProgrammes = System.Array.ConvertAll(programmes, p => new MessageStaffDataTeacherDataParticipatedInDfEProgrammes { DfEProgramme = p });

            Assert.Equal(expected, Codes(Teacher(), teacherData, "CrossRecord"));
        }

        /// <summary>
        /// Exactly one of annual salary and hourly rate must be given: neither, and both, yield
        /// CF_AnnualSalary_04. Missing hours with contract type 1 and missing weeks with type 3
        /// give the two CF_WeeklyContractedHours codes. For weeks, 53 passes and 54 fails. For
        /// hours, 48.5 fails the first hours tier and 61 fails both tiers.
        /// </summary>
        [Theory]
        [InlineData(30000, 0.0, 1, 37.0, 52, new string[0])]
        [InlineData(0, 0.0, 1, 37.0, 52, new[] { "CF_AnnualSalary_04" })]
        [InlineData(30000, 15.0, 1, 37.0, 52, new[] { "CF_AnnualSalary_04" })]
        [InlineData(30000, 0.0, 1, null, 52, new[] { "CF_WeeklyContractedHours_01" })]
        [InlineData(30000, 0.0, 3, 37.0, null, new[] { "CF_WeeklyContractedHours_02" })]
        [InlineData(30000, 0.0, 1, 48.5, 53, new[] { "BR_WeekContractedHours_01" })]
        [InlineData(30000, 0.0, 1, 61.0, 1, new[] { "BR_WeekContractedHours_01", "BR_WeekContractedHours_02" })]
        [InlineData(30000, 0.0, 1, 37.0, 54, new[] { "BR_WeeksAYearContractedToWork_01" })]
        public void MainContractPayHoursAndWeeks(int salary, double hourlyRate, int contractType, double? hours, int? weeks, string[] expected)
        {
            // Each Specified flag follows whether the case gives a value, as in XmlSerializer's
            // Specified pattern. So a salary or hourly rate of 0, or null hours or weeks, stands
            // for an absent field.
            var contract = new MessageStaffDataMainContract
            {
                AnnualSalary = salary,
                AnnualSalarySpecified = salary != 0,
                HourlyRate = (decimal)hourlyRate,
                HourlyRateSpecified = hourlyRate != 0,
                PayRise = 1,
                WeekContractedHours = (decimal)(hours ?? 0),
                WeekContractedHoursSpecified = hours != null,
                WeeksAYearContractedToWork = weeks ?? 0,
                WeeksAYearContractedToWorkSpecified = weeks != null,
                ContractType = contractType
            };

            Assert.Equal(expected, Codes(new MainContractRulesValidator(Cache, Keys), contract));
        }
    }
}
