/*
 * A name/value pair giving a property and the value it held, used as one message parameter of a
 * validation error. The parameterless constructor leaves both strings null.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Model.ValidationError.Model
{
    public class ErrorMessageParameter : IErrorMessageParameter
    {
        public ErrorMessageParameter()
        {
        }

        public ErrorMessageParameter(string propertyName, string value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        public string PropertyName { get; set; }

        public string Value { get; set; }
    }
}
