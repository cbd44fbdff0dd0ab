namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;

public interface IReferenceDataCache
{
    /// <summary>
    /// Gives the Id of the item held under fieldKey with the given code, or null when there is none.
    /// </summary>
    int? GetLookupIdFromCode(string fieldKey, int? code);
}
