/*
 * Validates one entry of a teacher's list of DfE programmes by looking its code up under the
 * DfEProgramme key, failing with BR_DfEProgramme_01 when IsValidLookup rejects it; in the tests,
 * code 11 passes and 5 fails. As with the job role rules, this single rule sits only in
 * StaffEntryToolExcluded. Checks that span the whole list run on the teacher data, not here.
 */
using System.Collections.Generic;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using FluentValidation;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Teacher
{
    public class ParticipatedInDfEProgrammesValidator : AbstractFileValidationValidator<MessageStaffDataTeacherDataParticipatedInDfEProgrammes>
    {
        public ParticipatedInDfEProgrammesValidator(IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
            : base(referenceDataCache, referenceDataKeys)
        {
        }

        public void StaffEntryToolExcludedRules()
        {
            // Each programme entry must be a code of the reference data.
            RuleFor(s => this.IsValidLookup(this.ReferenceDataKeys.DfEProgramme, s.DfEProgramme)).Equal(true).WithState(s => this.BuildErrorMessageParameters(FieldNames.DfEProgramme, s.DfEProgramme)).WithErrorCode("BR_DfEProgramme_01");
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
