/*
 * Joins RuleSetNames enum values into a comma-separated string. All values are added, excluded
 * ones removed, then the rest joined. Every call changes one shared list, so exclusions only work
 * after the include step.
 */
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules;

public class RuleSetNameBuilder : IRuleSetNameBuilder
{
    private readonly List<RuleSetNames> _resultRuleSetNames;

    public RuleSetNameBuilder()
    {
        _resultRuleSetNames = new List<RuleSetNames>();
    }

    public RuleSetNameBuilder IncludeAllRuleSets()
    {
        // Each call adds every value again, so calling it twice leaves duplicates.
        _resultRuleSetNames.AddRange(System.Enum.GetValues(typeof(RuleSetNames)).Cast<RuleSetNames>());
        return this;
    }

    public RuleSetNameBuilder ExcludeRuleSets(params RuleSetNames[] ruleSetNames)
    {
        _resultRuleSetNames.RemoveAll(r => ruleSetNames.Contains(r));
        return this;
    }

    public string Build()
    {
        // Values print by name, and an empty list gives an empty string.
        return string.Join(",", _resultRuleSetNames);
    }
}
