namespace BELBEFEN.DC.FEW.ValidationConstants
{
    /// <summary>
    /// The role codes of a job role entry.
    /// </summary>
    public enum JobRoleIdentifier
    {
        SeniorLeader = 1,
        Manager = 2,
        Teacher = 3,
        Support = 4,
        Administration = 5
    }
}
