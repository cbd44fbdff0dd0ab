/*
 * Holds reference data items in lists, each list found by a string key.
 */
using System.Collections.Generic;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Model;

public class ReferenceData
{
    public Dictionary<string, List<ReferenceDataItem>> Items { get; set; }
}
