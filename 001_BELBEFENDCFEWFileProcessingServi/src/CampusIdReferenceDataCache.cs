using System;
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Model;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData;

public class CampusIdReferenceDataCache : ICampusIdReferenceDataCache
{
    private readonly IEnumerable<CampusData> _campuses;

    public CampusIdReferenceDataCache(IEnumerable<CampusData> campuses)
    {
        _campuses = campuses;
    }

    /// <summary>
    /// A campus is in effect from its EffectiveFrom day to its EffectiveTo day, both included, or
    /// with no end when EffectiveTo is null.
    /// </summary>
    public bool IsValidCampusId(string campusId, DateTime date)
    {
        var day = DateOnly.FromDateTime(date);

        return _campuses.Any(campus => campus.CampusIdentifier == campusId
            && campus.EffectiveFrom <= day
            && (campus.EffectiveTo == null || campus.EffectiveTo >= day));
    }
}
