/*
 * Anchored patterns: Name takes 1–100 characters without digits, tabs, line breaks, pipes or
 * double quotes; CampId takes 1–8 ASCII letters or digits.
 */
namespace BELBEFEN.DC.FEW.FileProcessingService.Rules.Constants
{
    public static class Regexes
    {
        public const string RestrictedString = @"^[A-Za-z0-9 .,;:~!""@#$%&'()\\\/*+-<=>?_[\]{}^£€]*$";

        public const string Name = @"^[^0-9\r\n\t|""]{1,100}$";

        public const string CampId = @"^[A-Za-z0-9]{1,8}$";
    }
}
