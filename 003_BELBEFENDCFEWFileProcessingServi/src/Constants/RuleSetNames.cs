/*
 * Rule-set keys whose ToString names SetupRuleSets registers as FluentValidation rule-set names.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants
{
    public enum RuleSetNames
    {
        FieldDefinition,
        FieldBusiness,
        StaffEntryToolExcluded,
        CrossField,
        CrossRecord,
        ChildValidators
    }
}
