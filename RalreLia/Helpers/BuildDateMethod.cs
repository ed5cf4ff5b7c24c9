/*
 * Exposes the build date string kept in the Settings resources as a static read-only property.
 */
using RalreLia.Resources;
using Xamarin.Essentials;

namespace RalreLia.Helpers
{
    public class BuildDateMethod
    {
        public static string BuildDate {
            get {
                return Resources.Settings.BuildDate;
            }
        }

    }
}
