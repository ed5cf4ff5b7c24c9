/*
 * Nests an enumeration of e-mail validation outcomes: valid, empty input, or invalid format.
 */
using RalreLia.Resources;
using Xamarin.Essentials;

namespace RalreLia.Helpers
{
    public class EMailValidationHelper
    {
        public enum EMailValidation
        {
            Ok,
            Empty,
            Invalid
            
        }
    }
}
