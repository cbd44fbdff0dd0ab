namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Interface
{
    /// <summary>
    /// Marks the validators of a collection file.
    /// </summary>
    public interface IFileValidationValidator
    {
    }
}
