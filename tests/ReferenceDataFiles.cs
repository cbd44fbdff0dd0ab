using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Model;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    /// <summary>
    /// Reads the reference data files that the library copies to the build output.
    /// </summary>
    internal static class ReferenceDataFiles
    {
        public static ReferenceData ReferenceData() => Read<ReferenceData>("ReferenceData.json");

        public static List<CampusData> Campuses() => Read<List<CampusData>>("CampusData.json");

        private static T Read<T>(string fileName)
            => JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ReferenceData", fileName)));
    }
}
