using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BELBEFEN.DC.FEW.FileProcessingService.Model.Loose
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "BELBEFEN/FEW/2023-24", IsNullable = false)]
    public class Message
    {

        private MessageHeader headerField;

        private MessageStaffData[] staffDataField;

        public MessageHeader Header
        {
            get { return headerField; }
            set { headerField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("StaffData")]
        public MessageStaffData[] StaffData
        {
            get { return staffDataField; }
            set { staffDataField = value; }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageHeader
    {

        private MessageHeaderCollectionDetails collectionDetailsField;

        private MessageHeaderSource sourceField;

        public MessageHeaderCollectionDetails CollectionDetails
        {
            get { return collectionDetailsField; }
            set { collectionDetailsField = value; }
        }

        public MessageHeaderSource Source
        {
            get { return sourceField; }
            set { sourceField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageHeaderCollectionDetails
    {

        private MessageHeaderCollectionDetailsCollection collectionField;

        private MessageHeaderCollectionDetailsYear yearField;

        private System.DateTime filePreparationDateField;

        public MessageHeaderCollectionDetailsCollection Collection
        {
            get { return collectionField; }
            set { collectionField = value; }
        }

        public MessageHeaderCollectionDetailsYear Year
        {
            get { return yearField; }
            set { yearField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime FilePreparationDate
        {
            get { return filePreparationDateField; }
            set { filePreparationDateField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public enum MessageHeaderCollectionDetailsCollection
    {

        FEW,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public enum MessageHeaderCollectionDetailsYear
    {

        [System.Xml.Serialization.XmlEnumAttribute("2324")]
        Item2324,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageHeaderSource
    {

        private MessageHeaderSourceProtectiveMarking protectiveMarkingField;

        private int uKPRNField;

        private string softwareSupplierField;

        private string softwarePackageField;

        private string releaseField;

        private string serialNoField;

        private System.DateTime dateTimeField;

        public MessageHeaderSourceProtectiveMarking ProtectiveMarking
        {
            get { return protectiveMarkingField; }
            set { protectiveMarkingField = value; }
        }

        public int UKPRN
        {
            get { return uKPRNField; }
            set { uKPRNField = value; }
        }

        public string SoftwareSupplier
        {
            get { return softwareSupplierField; }
            set { softwareSupplierField = value; }
        }

        public string SoftwarePackage
        {
            get { return softwarePackageField; }
            set { softwarePackageField = value; }
        }

        public string Release
        {
            get { return releaseField; }
            set { releaseField = value; }
        }

        public string SerialNo
        {
            get { return serialNoField; }
            set { serialNoField = value; }
        }

        public System.DateTime DateTime
        {
            get { return dateTimeField; }
            set { dateTimeField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public enum MessageHeaderSourceProtectiveMarking
    {
        [System.Xml.Serialization.XmlEnumAttribute("OFFICIAL-SENSITIVE-Personal")]
        OFFICIALSENSITIVEPersonal,
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageStaffData
    {

        private string campusIDField;

        private string firstNameField;

        private string lastNameField;

        private System.DateTime dateOfBirthField;

        private int genderField;

        private int ethnicityField;

        private int disabilityField;

        private MessageStaffDataJobRole[] jobRoleField;

        private int mainRoleField;

        private int mostSeniorLeaderField;

        private decimal fTEField;

        private bool fTEFieldSpecified;

        private MessageStaffDataTeacherData teacherDataField;

        private int numberContractsField;

        private MessageStaffDataMainContract mainContractField;

        private System.DateTime employmentStartDateField;

        private int currentPositionDurationField;

        private int furtherEducationDurationField;

        private System.DateTime employmentEndDateField;

        private bool employmentEndDateFieldSpecified;

        private int reasonForLeavingField;

        private bool reasonForLeavingFieldSpecified;

        public string CampusID
        {
            get { return campusIDField; }
            set { campusIDField = value; }
        }

        public string FirstName
        {
            get { return firstNameField; }
            set { firstNameField = value; }
        }

        public string LastName
        {
            get { return lastNameField; }
            set { lastNameField = value; }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime DateOfBirth
        {
            get { return dateOfBirthField; }
            set { dateOfBirthField = value; }
        }

        public int Gender
        {
            get { return genderField; }
            set { genderField = value; }
        }

        public int Ethnicity
        {
            get { return ethnicityField; }
            set { ethnicityField = value; }
        }

        public int Disability
        {
            get { return disabilityField; }
            set { disabilityField = value; }
        }

        [XmlElement("JobRole")]
        public MessageStaffDataJobRole[] JobRole
        {
            get { return jobRoleField; }
            set { jobRoleField = value; }
        }

        public int MainRole
        {
            get { return mainRoleField; }
            set { mainRoleField = value; }
        }

        public int MostSeniorLeader
        {
            get { return mostSeniorLeaderField; }
            set { mostSeniorLeaderField = value; }
        }

        public decimal FTE
        {
            get { return fTEField; }
            set { fTEField = value; }
        }

        [XmlIgnore]
        public bool FTESpecified
        {
            get { return fTEFieldSpecified; }
            set { fTEFieldSpecified = value; }
        }

        public MessageStaffDataTeacherData TeacherData
        {
            get { return teacherDataField; }
            set { teacherDataField = value; }
        }

        public int NumberContracts
        {
            get { return numberContractsField; }
            set { numberContractsField = value; }
        }

        public MessageStaffDataMainContract MainContract
        {
            get { return mainContractField; }
            set { mainContractField = value; }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime EmploymentStartDate
        {
            get { return employmentStartDateField; }
            set { employmentStartDateField = value; }
        }

        public int CurrentPositionDuration
        {
            get { return currentPositionDurationField; }
            set { currentPositionDurationField = value; }
        }

        public int FurtherEducationDuration
        {
            get { return furtherEducationDurationField; }
            set { furtherEducationDurationField = value; }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime EmploymentEndDate
        {
            get { return employmentEndDateField; }
            set { employmentEndDateField = value; }
        }

        [XmlIgnore]
        public bool EmploymentEndDateSpecified
        {
            get { return employmentEndDateFieldSpecified; }
            set { employmentEndDateFieldSpecified = value; }
        }

        public int ReasonForLeaving
        {
            get { return reasonForLeavingField; }
            set { reasonForLeavingField = value; }
        }

        [XmlIgnore]
        public bool ReasonForLeavingSpecified
        {
            get { return reasonForLeavingFieldSpecified; }
            set { reasonForLeavingFieldSpecified = value; }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageStaffDataJobRole
    {

        private int roleField;

        private int subRoleField;

        public int Role
        {
            get { return roleField; }
            set { roleField = value; }
        }

        public int SubRole
        {
            get { return subRoleField; }
            set { subRoleField = value; }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageStaffDataTeacherData
    {

        private int mainSubjectTaughtField;

        private int highestQualificationTaughtField;

        private int highestQualificationEnglishField;

        private int highestQualificationMathsField;

        private int highestTeachingQualificationField;

        private int teacherQualificationStudiedField;

        private bool teacherQualificationStudiedFieldSpecified;

        private int teacherQualificationFundingField;

        private bool teacherQualificationFundingFieldSpecified;

        private int professionalTeachingStatusField;

        private MessageStaffDataTeacherDataParticipatedInDfEProgrammes[] participatedInDfEProgrammesField;

        private int industryExperienceDurationField;

        private int currentIndustryExperienceField;

        public int MainSubjectTaught
        {
            get { return mainSubjectTaughtField; }
            set { mainSubjectTaughtField = value; }
        }

        public int HighestQualificationTaught
        {
            get { return highestQualificationTaughtField; }
            set { highestQualificationTaughtField = value; }
        }

        public int HighestQualificationEnglish
        {
            get { return highestQualificationEnglishField; }
            set { highestQualificationEnglishField = value; }
        }

        public int HighestQualificationMaths
        {
            get { return highestQualificationMathsField; }
            set { highestQualificationMathsField = value; }
        }

        public int HighestTeachingQualification
        {
            get { return highestTeachingQualificationField; }
            set { highestTeachingQualificationField = value; }
        }

        public int TeacherQualificationStudied
        {
            get { return teacherQualificationStudiedField; }
            set { teacherQualificationStudiedField = value; }
        }

        [XmlIgnore]
        public bool TeacherQualificationStudiedSpecified
        {
            get { return teacherQualificationStudiedFieldSpecified; }
            set { teacherQualificationStudiedFieldSpecified = value; }
        }

        public int TeacherQualificationFunding
        {
            get { return teacherQualificationFundingField; }
            set { teacherQualificationFundingField = value; }
        }

        [XmlIgnore]
        public bool TeacherQualificationFundingSpecified
        {
            get { return teacherQualificationFundingFieldSpecified; }
            set { teacherQualificationFundingFieldSpecified = value; }
        }

        public int ProfessionalTeachingStatus
        {
            get { return professionalTeachingStatusField; }
            set { professionalTeachingStatusField = value; }
        }

        [XmlElement("ParticipatedInDfEProgrammes")]
        public MessageStaffDataTeacherDataParticipatedInDfEProgrammes[] ParticipatedInDfEProgrammes
        {
            get { return participatedInDfEProgrammesField; }
            set { participatedInDfEProgrammesField = value; }
        }

        public int IndustryExperienceDuration
        {
            get { return industryExperienceDurationField; }
            set { industryExperienceDurationField = value; }
        }

        public int CurrentIndustryExperience
        {
            get { return currentIndustryExperienceField; }
            set { currentIndustryExperienceField = value; }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageStaffDataTeacherDataParticipatedInDfEProgrammes
    {

        private int dfEProgrammeField;

        public int DfEProgramme
        {
            get { return dfEProgrammeField; }
            set { dfEProgrammeField = value; }
        }
    }

    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "BELBEFEN/FEW/2023-24")]
    public class MessageStaffDataMainContract
    {

        private int annualSalaryField;

        private bool annualSalaryFieldSpecified;

        private decimal hourlyRateField;

        private bool hourlyRateFieldSpecified;

        private int payRiseField;

        private decimal weekContractedHoursField;

        private bool weekContractedHoursFieldSpecified;

        private int weeksAYearContractedToWorkField;

        private bool weeksAYearContractedToWorkFieldSpecified;

        private int contractTypeField;

        public int AnnualSalary
        {
            get { return annualSalaryField; }
            set { annualSalaryField = value; }
        }

        [XmlIgnore]
        public bool AnnualSalarySpecified
        {
            get { return annualSalaryFieldSpecified; }
            set { annualSalaryFieldSpecified = value; }
        }

        public decimal HourlyRate
        {
            get { return hourlyRateField; }
            set { hourlyRateField = value; }
        }

        [XmlIgnore]
        public bool HourlyRateSpecified
        {
            get { return hourlyRateFieldSpecified; }
            set { hourlyRateFieldSpecified = value; }
        }

        public int PayRise
        {
            get { return payRiseField; }
            set { payRiseField = value; }
        }

        public decimal WeekContractedHours
        {
            get { return weekContractedHoursField; }
            set { weekContractedHoursField = value; }
        }

        [XmlIgnore]
        public bool WeekContractedHoursSpecified
        {
            get { return weekContractedHoursFieldSpecified; }
            set { weekContractedHoursFieldSpecified = value; }
        }

        public int WeeksAYearContractedToWork
        {
            get { return weeksAYearContractedToWorkField; }
            set { weeksAYearContractedToWorkField = value; }
        }

        [XmlIgnore]
        public bool WeeksAYearContractedToWorkSpecified
        {
            get { return weeksAYearContractedToWorkFieldSpecified; }
            set { weeksAYearContractedToWorkFieldSpecified = value; }
        }

        public int ContractType
        {
            get { return contractTypeField; }
            set { contractTypeField = value; }
        }
    }
}
