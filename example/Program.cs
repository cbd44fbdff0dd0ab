// Plays the host's part: reads a collection file, validates each staff record with the validators
// joined as they belong together, and prints one line per error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Serialization;
using BELBEFEN.DC.FEW.FileProcessingService.Model.Loose;
using BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model;
using BELBEFEN.DC.FEW.FileProcessingService.Rules;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.JobRole;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.MainContract;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Staff;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.StaffEntryToolOnly;
using BELBEFEN.DC.FEW.FileProcessingService.Rules.Teacher;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData;
using BELBEFEN.DC.FEW.FileProcessingService.Service.ReferenceData.Model;
using FluentValidation;
using Severity = BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Enum.Severity;

// Exit codes are 2 when no file is named, 1 when the file cannot be read or parsed, and 0
// otherwise, even when validation errors are found.
if (args.Length == 0)
{
    Console.Error.WriteLine("Usage: dotnet run --project example -- FILE.xml [--staff-entry-tool]");
    return 2;
}

Message message;
try
{
    using var stream = File.OpenRead(args[0]);
    // XmlSerializer reports malformed XML as InvalidOperationException, which the filter below
    // catches together with file errors; any other exception is not caught.
    message = (Message)new XmlSerializer(typeof(Message)).Deserialize(stream);
}
catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is InvalidOperationException)
{
    Console.Error.WriteLine($"Cannot read {args[0]}: {e.Message}");
    return 1;
}

// Both data files are read from a ReferenceData folder beside the built program, not from the
// current directory.
string ReadData(string fileName) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ReferenceData", fileName));
var keys = new ReferenceDataKeys();
var cache = new ReferenceDataCache(JsonSerializer.Deserialize<ReferenceData>(ReadData("ReferenceData.json")));
var campuses = new CampusIdReferenceDataCache(JsonSerializer.Deserialize<List<CampusData>>(ReadData("CampusData.json")));

// StaffValidator receives the child validators for job roles, for teacher data with its programme
// list, and for the main contract.
var validators = new List<IValidator<MessageStaffData>>
{
    new StaffValidator(
        cache,
        keys,
        campuses,
        new JobRoleValidator(cache, keys),
        new TeacherValidator(new ParticipatedInDfEProgrammesValidator(cache, keys), cache, keys),
        new MainContractRulesValidator(cache, keys))
};

var ruleSetNameBuilder = new RuleSetNameBuilder().IncludeAllRuleSets();
// With --staff-entry-tool, the StaffEntryToolExcluded rules are dropped and that tool's own rules
// are added as a second validator on each record.
if (args.Contains("--staff-entry-tool"))
{
    ruleSetNameBuilder.ExcludeRuleSets(RuleSetNames.StaffEntryToolExcluded);
    validators.Add(new StaffEntryToolRulesValidator());
}

// FluentValidation takes the rule set names one by one.
var ruleSets = ruleSetNameBuilder.Build().Split(',');
// A file without staff records gives zero records and no errors rather than a null reference.
var records = message.StaffData ?? Array.Empty<MessageStaffData>();
// Each failure becomes a ValidationError named after the record's person. Enum.Parse maps
// FluentValidation's severity to the model's severity by name, and the as cast leaves the
// parameters null when the custom state is of another type.
var errors = records
    .SelectMany(record => validators
        .SelectMany(validator => validator.Validate(record, options => options.IncludeRuleSets(ruleSets)).Errors)
        .Select(failure => new ValidationError(
            failure.ErrorCode,
            record.FirstName,
            record.LastName,
            record.DateOfBirth,
            Enum.Parse<Severity>(failure.Severity.ToString()),
            failure.CustomState as IEnumerable<IErrorMessageParameter>)))
    .ToList();

foreach (var error in errors)
{
    // Null parameters print as an empty list.
    var parameters = (error.ErrorMessageParameters ?? Enumerable.Empty<IErrorMessageParameter>()).Select(p => $"{p.PropertyName}={p.Value}");
    Console.WriteLine($"{error.RuleName} | {error.Severity} | {error.FirstName} {error.LastName} | {string.Join(" ", parameters)}");
}

Console.WriteLine($"{records.Length} records, {errors.Count} errors");
return 0;
