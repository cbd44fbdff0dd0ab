/*
 * Plain data record linking a campus identifier and Ukprn number to an effective date range.
 */
using System;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Model;

public class CampusData
{
    public string CampusIdentifier { get; set; }

    public long Ukprn { get; set; }

    public DateOnly EffectiveFrom { get; set; }

    public DateOnly? EffectiveTo { get; set; }
}
