/*
 * A plain data holder for one rule outcome: the rule name, its message text and its severity, with
 * severity kept as free text rather than the Severity enum.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Reports.ValidationMessage.Model
{
    public class ValidationMessage
    {
        public string RuleName { get; set; }

        public string Message { get; set; }

        public string Severity { get; set; }
    }
}
