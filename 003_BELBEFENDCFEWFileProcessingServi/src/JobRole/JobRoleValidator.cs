/*
 * Validates one job role entry of a staff record by looking its role and sub-role up in the
 * reference data under the Role and SubRole keys. It fails with BR_Role_01 or BR_SubRole_01 when
 * IsValidLookup rejects the code. Both rules belong only to the StaffEntryToolExcluded rule set,
 * so a run that excludes that set skips them, as the example does for --staff-entry-tool. Each
 * failure carries the field name and value as its custom state for the message.
 */
using System.Collections.Generic;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using FluentValidation;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.JobRole
{
    public class JobRoleValidator : AbstractFileValidationValidator<MessageStaffDataJobRole>
    {
        public JobRoleValidator(IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
            : base(referenceDataCache, referenceDataKeys)
        {
        }

        public void StaffEntryToolExcludedRules()
        {
            // The role and the sub-role of each job role entry must each be a code of the
            // reference data.
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.RoleFieldKey, s.Role)).Equal(true).WithState(s => this.BuildErrorMessageParameters(nameof(s.Role), s.Role)).WithErrorCode("BR_Role_01");
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.SubRoleFieldKey, s.SubRole)).Equal(true).WithState(s => this.BuildErrorMessageParameters(FieldNames.SubRole, s.SubRole)).WithErrorCode("BR_SubRole_01");
        }

        /// <inheritdoc/>
        protected override Dictionary<RuleSetNames, System.Action> ConfigureRuleSets()
        {
            return new Dictionary<RuleSetNames, System.Action>()
            {
                { RuleSetNames.StaffEntryToolExcluded, this.StaffEntryToolExcludedRules }
            };
        }
    }
}
