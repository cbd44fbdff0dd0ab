/*
 * Read-only view of a property name and its value as strings. ErrorMessageParameter is the
 * settable implementation.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model
{
    public interface IErrorMessageParameter
    {
        string PropertyName { get; }

        string Value { get; }
    }
}
