/*
 * Teacher-specific codes, most of them required ints that default to 0.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model
{
    public class TeacherData
    {
        public int MainSubjectTaught { get; set; }

        public int HighestQualificationTaught { get; set; }

        public int HighestQualificationEnglish { get; set; }

        public int HighestQualificationMaths { get; set; }

        public int HighestTeachingQualification { get; set; }

        /// <summary>
        /// This is nullable, like TeacherQualificationFunding and
        /// WhatQualificationsOrProgrammesDoTheyTeach, so null marks an unanswered item rather than
        /// code 0.
        /// </summary>
        public int? HighestQualificationStudied { get; set; }

        public int? TeacherQualificationFunding { get; set; }

        public int ProfessionalTeachingStatus { get; set; }

        public int IndustryExperienceDuration { get; set; }

        public int CurrentIndustryExperience { get; set; }

        public int? WhatQualificationsOrProgrammesDoTheyTeach { get; set; }
    }
}
