// Stand-in for Xamarin.Essentials written for this project: the maps app (directions are recorded in EssentialsRequests).
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum NavigationMode { None, Default, Bicycling, Driving, Transit, Walking }

    public class MapLaunchOptions
    {
        public string Name { get; set; }
        public NavigationMode NavigationMode { get; set; }
    }

    public static class Map
    {
        public static Task OpenAsync(double latitude, double longitude, MapLaunchOptions options = null)
        {
            EssentialsRequests.Add("Map", string.Format(CultureInfo.InvariantCulture, "{0},{1}", latitude, longitude), options);
            return Task.CompletedTask;
        }
    }
}
