/*
 * Three severity levels. With no explicit values, Error is 0, Warning is 1 and Fail is 2, so
 * default(Severity) is Error. For that reason ValidationError stores it as Severity?, letting null
 * rather than Error mark an unset level.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Enum
{
    public enum Severity
    {
        Error,
        Warning,
        Fail
    }
}
