namespace BELBEFEN.DC.FEW.ValidationConstants
{
    /// <summary>
    /// The duration fields that have bands in RuleLookupItemsList.
    /// </summary>
    public enum TypeOfSubject
    {
        CurrentPosition,
        FurtherEducation
    }
}
