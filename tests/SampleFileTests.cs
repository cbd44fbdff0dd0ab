/*
 * Deserializes sample.xml from the build output with XmlSerializer, as the example does. It checks
 * that the three records, their optional values and their Specified flags come through, then runs
 * the staff validator on each record.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using Xunit;
using static BELBEFEN.DC.FEW.FileProcessingService.Tests.Validators;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    public class SampleFileTests
    {
        [Fact]
        public void SampleRecordsAndTheirOptionalValuesComeThrough()
        {
            Message message;
            using (var stream = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "sample.xml")))
            {
                message = (Message)new XmlSerializer(typeof(Message)).Deserialize(stream);
            }

            Assert.Equal(MessageHeaderCollectionDetailsYear.Item2324, message.Header.CollectionDetails.Year);
            // Records keep file order: teacher, manager, then support.
            Assert.Equal(3, message.StaffData.Length);
            var (teacher, manager, support) = (message.StaffData[0], message.StaffData[1], message.StaffData[2]);

            Assert.Equal((3, 7), (teacher.JobRole.Single().Role, teacher.JobRole.Single().SubRole));
            Assert.Equal(new[] { 1, 3 }, teacher.TeacherData.ParticipatedInDfEProgrammes.Select(p => p.DfEProgramme));
            // An optional XML value counts as present only when its Specified flag is true, so
            // these assertions check which values the sample gives, not the values themselves.
            Assert.True(teacher.FTESpecified && teacher.TeacherData.TeacherQualificationStudiedSpecified && teacher.TeacherData.TeacherQualificationFundingSpecified);
            Assert.True(teacher.MainContract.AnnualSalarySpecified && teacher.MainContract.WeekContractedHoursSpecified);
            Assert.False(teacher.MainContract.HourlyRateSpecified || teacher.EmploymentEndDateSpecified || teacher.ReasonForLeavingSpecified);
            Assert.True(manager.EmploymentEndDateSpecified && manager.ReasonForLeavingSpecified);
            Assert.Null(manager.TeacherData);
            Assert.True(support.MainContract.HourlyRateSpecified && support.EmploymentEndDateSpecified);
            Assert.False(support.ReasonForLeavingSpecified || support.MainContract.WeekContractedHoursSpecified);

            // The teacher and the manager pass every rule set. The support record must fail the
            // campus rule and may give other codes too, since only Contains is checked.
            Assert.Empty(Codes(Staff(), teacher));
            Assert.Empty(Codes(Staff(), manager));
            Assert.Contains("BR_CampId_02", Codes(Staff(), support));
        }
    }
}
