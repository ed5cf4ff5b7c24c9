// Stand-in for Xamarin.Essentials written for this project: members the mobile deposit pages use.
namespace Xamarin.Essentials
{
    public static class EmailSupport
    {
        extension(Email)
        {
            // The device can compose e-mail (composed messages are recorded in EssentialsRequests).
            public static bool IsComposeSupported => true;
        }
    }
}
