/*
 * Settable implementation of IValidationError.
 */
using System;
using System.Collections.Generic;
using BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Enum;

namespace BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model
{
    public class ValidationError : IValidationError
    {
        public ValidationError()
        {
        }

        /// <summary>
        /// Copies each argument into its property without checks, and ruleName is the only required
        /// argument. For example, new ValidationError("RuleA", severity: Severity.Warning) gives
        /// RuleName "RuleA" and Severity Warning, with null names, date of birth and parameters.
        /// </summary>
        public ValidationError(string ruleName, string firstName = null, string lastName = null, DateTime? dateOfBirth = null, Severity? severity = null, IEnumerable<IErrorMessageParameter> errorMessageParameters = null)
        {
            FirstName = firstName;
            LastName = lastName;
            DateOfBirth = dateOfBirth;
            RuleName = ruleName;
            Severity = severity;
            ErrorMessageParameters = errorMessageParameters;
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string RuleName { get; set; }

        public Severity? Severity { get; set; }

        /// <summary>
        /// Null unless it is supplied, so callers must guard before enumerating it.
        /// </summary>
        public IEnumerable<IErrorMessageParameter> ErrorMessageParameters { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }
}
