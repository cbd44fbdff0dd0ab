/*
 * Checks the reference data lookups against the data files copied to the build output: code lookup
 * by key, that every key the code uses exists in the data, and the campus dates.
 */
using System;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using BELBEFEN.DC.FEW.ValidationConstants;
using Xunit;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    public class ReferenceDataTests
    {
        private readonly ReferenceDataKeys _keys = new ReferenceDataKeys();

        [Fact]
        public void GivesTheIdOfAKnownCodeAndNullOtherwise()
        {
            var cache = new ReferenceDataCache(ReferenceDataFiles.ReferenceData());

            // Gender code 9 maps to Id 104; an unknown code, a null code and an unknown key all
            // give null rather than throwing.
            Assert.Equal(104, cache.GetLookupIdFromCode(_keys.GenderFieldKey, 9));
            Assert.Null(cache.GetLookupIdFromCode(_keys.GenderFieldKey, 7));
            Assert.Null(cache.GetLookupIdFromCode(_keys.GenderFieldKey, null));
            Assert.Null(cache.GetLookupIdFromCode("NoSuchKey", 1));
        }

        [Fact]
        public void EveryKeyIsHeldInTheDataFile()
        {
            var items = ReferenceDataFiles.ReferenceData().Items;

            // Reflection reads each property of the interface from the concrete keys, and the
            // property name labels a failure, so adding a key without a data entry fails here.
            foreach (var property in typeof(IReferenceDataKeys).GetProperties())
            {
                Assert.True(items.ContainsKey((string)property.GetValue(_keys)), property.Name);
            }
        }

        [Fact]
        public void CampusIsValidOnlyWhileInEffect()
        {
            var cache = new CampusIdReferenceDataCache(ReferenceDataFiles.Campuses());

            // A campus counts only while the date lies between its EffectiveFrom and EffectiveTo
            // days. OLD03 is not in effect at the start of the 2023-24 year, and NONE99 is not in
            // the data at all.
            Assert.True(cache.IsValidCampusId("MAIN01", RuleLookupValues.AcademicYearStart));
            Assert.True(cache.IsValidCampusId("CITY02", new DateTime(2026, 7, 31)));
            Assert.False(cache.IsValidCampusId("CITY02", new DateTime(2017, 7, 31)));
            Assert.False(cache.IsValidCampusId("OLD03", RuleLookupValues.AcademicYearStart));
            Assert.False(cache.IsValidCampusId("NONE99", RuleLookupValues.AcademicYearStart));
        }
    }
}
