/*
 * Base class for FluentValidation validators that register named rule sets and share
 * reference-data lookups and error-parameter helpers. Every constructor stores whichever of the
 * date-time provider, reference-data cache and key set it receives, then calls SetupRuleSets.
 * SetupRuleSets asks the subclass for its rule-set actions and registers each one under its enum
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELBEFEN.DC.DateTimeProvider.Interface;
using BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Interface;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Interface;
using FluentValidation;

namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Abstract
{
    public abstract class AbstractFileValidationValidator<T> : AbstractValidator<T>, IFileValidationValidator
    {
        protected readonly IDateTimeProvider DateTimeProvider;
        private readonly IReferenceDataCache _referenceDataCache;
        protected readonly IReferenceDataKeys ReferenceDataKeys;

        protected AbstractFileValidationValidator(IDateTimeProvider dateTimeProvider)
        {
            DateTimeProvider = dateTimeProvider;
            // Fields are set before SetupRuleSets because ConfigureRuleSets runs inside this base
            // constructor, before any subclass constructor body, so subclass fields are still
            // unset then.
            SetupRuleSets();
        }

        protected AbstractFileValidationValidator(IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
        {
            _referenceDataCache = referenceDataCache;
            ReferenceDataKeys = referenceDataKeys;
            SetupRuleSets();
        }

        protected AbstractFileValidationValidator(IDateTimeProvider dateTimeProvider, IReferenceDataCache referenceDataCache, IReferenceDataKeys referenceDataKeys)
        {
            DateTimeProvider = dateTimeProvider;
            _referenceDataCache = referenceDataCache;
            ReferenceDataKeys = referenceDataKeys;
            SetupRuleSets();
        }

        protected AbstractFileValidationValidator()
        {
            SetupRuleSets();
        }

        /// <summary>
        /// Needs a reference-data cache: the constructors without one leave the field null, so this
        /// call would throw.
        /// </summary>
        protected bool IsValidLookup(string fieldKey, int? code)
        {
            return _referenceDataCache.GetLookupIdFromCode(fieldKey, code).HasValue;
        }

        protected List<IErrorMessageParameter> BuildErrorMessageParameters<TE>(string propertyName, TE value)
        {
            return new List<IErrorMessageParameter>
            {
                new ErrorMessageParameter(propertyName, value?.ToString())
            };
        }

        protected IEnumerable<IErrorMessageParameter> BuildErrorMessageParameters(Dictionary<string, string> values)
        {
            // Select is deferred, so parameters are built on each enumeration from the dictionary
            // as it is then.
            return values.Select(x => new ErrorMessageParameter(x.Key, x.Value));
        }

        protected abstract Dictionary<RuleSetNames, Action> ConfigureRuleSets();

        private void SetupRuleSets()
        {
            foreach (var (key, value) in ConfigureRuleSets())
            {
                // RuleSetNames.CrossField, for example, registers the rule set "CrossField".
                RuleSet(key.ToString(), value);
            }
        }
    }
}
