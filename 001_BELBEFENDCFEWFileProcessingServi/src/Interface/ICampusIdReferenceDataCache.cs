using System;

namespace BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;

public interface ICampusIdReferenceDataCache
{
    /// <summary>
    /// True when a campus with this identifier is in effect on the date.
    /// </summary>
    bool IsValidCampusId(string campusId, DateTime date);
}
