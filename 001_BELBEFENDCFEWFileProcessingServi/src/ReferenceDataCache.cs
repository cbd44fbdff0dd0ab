using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData;

/// <summary>
/// Looks codes up in the reference data by the key that they are held under.
/// </summary>
public class ReferenceDataCache : IReferenceDataCache
{
    private readonly Model.ReferenceData _referenceData;

    public ReferenceDataCache(Model.ReferenceData referenceData)
    {
        _referenceData = referenceData;
    }

    public int? GetLookupIdFromCode(string fieldKey, int? code)
    {
        if (code == null || !_referenceData.Items.TryGetValue(fieldKey, out var items))
        {
            return null;
        }

        return items.FirstOrDefault(item => item.Code == code)?.Id;
    }
}
