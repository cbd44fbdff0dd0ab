/*
 * Fixes the comma-joined string that RuleSetNameBuilder builds, which the example splits back into
 * names. It holds all six sets in a fixed order, and excluding StaffEntryToolExcluded removes only
 * that name and keeps the others in order.
 */
using BELBEFEN.DC.FEW.FileProcessingService.Rules;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using Xunit;

namespace BELBEFEN.DC.FEW.FileProcessingService.Tests
{
    public class RuleSetNameBuilderTests
    {
        [Fact]
        public void BuildsEveryRuleSetOrAllButTheExcludedOnes()
        {
            Assert.Equal(
                "FieldDefinition,FieldBusiness,StaffEntryToolExcluded,CrossField,CrossRecord,ChildValidators",
                new RuleSetNameBuilder().IncludeAllRuleSets().Build());

            Assert.Equal(
                "FieldDefinition,FieldBusiness,CrossField,CrossRecord,ChildValidators",
                new RuleSetNameBuilder().IncludeAllRuleSets().ExcludeRuleSets(RuleSetNames.StaffEntryToolExcluded).Build());
        }
    }
}
