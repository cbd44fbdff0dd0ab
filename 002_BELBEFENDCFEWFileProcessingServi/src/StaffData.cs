/*
 * One staff member's record, holding identity, demographic codes, job roles, optional teacher and
 * contract details, and employment dates. Fields that may be absent are nullable. Required codes
 * are plain ints that default to 0 when unset, so for them 0 cannot be told apart from a missing
 * value.
 */
using System;

namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class StaffData
    {
        public string CampusID { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime DateOfBirth { get; set; }

        public int Gender { get; set; }

        public int Ethnicity { get; set; }

        public int Disability { get; set; }

        /// <summary>
        /// Each entry pairs a role code with a subrole code. The array is null until it is set.
        /// </summary>
        public StaffDataJobRole[] Role { get; set; }

        public int MainRole { get; set; }

        public int MostSeniorLeader { get; set; }

        /// <summary>
        /// Null means no value was supplied. A decimal keeps fractions such as 0.5.
        /// </summary>
        public decimal? FTE { get; set; }

        public TeacherData TeacherData { get; set; }

        public int? NumberContracts { get; set; }

        public MainContract MainContract { get; set; }

        public DateTime EmploymentStartDate { get; set; }

        public int CurrentPositionDuration { get; set; }

        public int FurtherEducationDuration { get; set; }

        /// <summary>
        /// Null when no end date was given. EmploymentStartDate, by contrast, always holds a value,
        /// which is DateTime.MinValue if it was never set.
        /// </summary>
        public DateTime? EmploymentEndDate { get; set; }

        public int? ReasonForLeaving { get; set; }

        public int DoTheyStillWorkForTheOrganisation { get; set; }

        public int HasTeachingResponsibilities { get; set; }

        public ParticipatedInDfEProgramme[] ParticipatedInDfEProgramme { get; set; }
    }
}
