/*
 * Lists, in alphabetical order, the names that error message parameters are given. A rule turns a
 * member into its parameter name with ToString, so renaming a member changes the name that reaches
 * the message.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants
{
    /// <summary>
    /// Members become message parameter names through ToString.
    /// </summary>
    public enum RuleParameterKeys
    {
        AnnualSalary,
        CampusID,
        CurrentPositionDuration,
        DateOfBirth,
        Disability,
        EmploymentEndDate,
        EmploymentStartDate,
        Ethnicity,
        FTE,
        FirstName,
        FurtherEducationDuration,
        Gender,
        HourlyRate,
        JobRole,
        LastName,
        MainRole,
        MostSeniorLeader,
        NumberContracts,
        ParticipatedInDfEProgrammes,
        ReasonForLeaving,
        SubRole
    }
}
