/*
 * Fluent contract: include all rule sets, exclude chosen ones, then Build a string.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants
{
    public interface IRuleSetNameBuilder
    {
        RuleSetNameBuilder IncludeAllRuleSets();

        string Build();

        RuleSetNameBuilder ExcludeRuleSets(params RuleSetNames[] ruleSetNames);
    }
}
