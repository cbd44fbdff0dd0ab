/*
 * Tests the rules that only the staff entry tool runs, which need no reference data. Teacher data
 * is required for a teacher and refused for other roles, and a missing main contract gives an
 * error instead of an exception.
 */
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.StaffEntryToolOnly;
using Xunit;
using static BELBEFEN.DC.FEW.FileProcessingService.Tests.Validators;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    public class StaffEntryToolRulesValidatorTests
    {
        [Fact]
        public void TeacherNeedsTeacherDataAndOthersMayNotHaveIt()
        {
            var validator = new StaffEntryToolRulesValidator();
            Assert.Empty(Codes(validator, ValidTeacher()));

            var teacher = ValidTeacher();
            teacher.TeacherData = null;
            // Removing teacher data from a teacher gives one _01 code per required teacher field,
            // in this exact order.
            Assert.Equal(
                new[] { "CF_MainSubjectTaught_01", "CF_HighestQualificationTaught_01", "CF_HighestQualificationEnglish_01", "CF_HighestQualificationMaths_01", "CF_HighestTeachingQualification_01", "CF_ProfessionalTeachingStatus_01", "CF_IndustryExperienceDuration_01", "CF_CurrentIndustryExperience_01" },
                Codes(validator, teacher));

            var support = ValidTeacher();
            support.JobRole = new[] { new MessageStaffDataJobRole { Role = 4, SubRole = 10 } };
            support.TeacherData.TeacherQualificationStudied = 1;
            support.TeacherData.HighestTeachingQualification = 0;
            // With role 4 and sub-role 10 the record is no longer a teacher, so the teacher fields
            // it still holds give _02 codes. Setting studied with teaching qualification 0 adds
            // TeacherQualificationStudied _03 and _04.
            Assert.Equal(
                new[] { "CF_MainSubjectTaught_02", "CF_HighestQualificationEnglish_02", "CF_HighestQualificationTaught_02", "CF_HighestQualificationMaths_02", "CF_ProfessionalTeachingStatus_02", "CF_IndustryExperienceDuration_02", "CF_CurrentIndustryExperience_02", "CF_TeacherQualificationStudied_03", "CF_TeacherQualificationStudied_04" },
                Codes(validator, support));
        }

        [Fact]
        public void MissingMainContractIsReportedNotThrown()
        {
            var record = ValidTeacher();
            record.MainContract = null;

            // The result holds only FD_MainContract_ME, and Codes does not throw on the null
            // contract.
            Assert.Equal(new[] { "FD_MainContract_ME" }, Codes(new StaffEntryToolRulesValidator(), record));
        }
    }
}
