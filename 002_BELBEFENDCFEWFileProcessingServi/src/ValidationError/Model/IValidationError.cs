/*
 * Contract for one validation error: the person's names and date of birth, the rule name, an
 * optional severity and the message parameters. Only DateOfBirth has a setter here, so code
 * holding just the interface can change that field alone.
 */
using System;
using System.Collections.Generic;
using BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Enum;

namespace BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model
{
    public interface IValidationError
    {
        string FirstName { get; }

        string LastName { get; }

        DateTime? DateOfBirth { get; set; }

        string RuleName { get; }

        Severity? Severity { get; }

        IEnumerable<IErrorMessageParameter> ErrorMessageParameters { get; }
    }
}
