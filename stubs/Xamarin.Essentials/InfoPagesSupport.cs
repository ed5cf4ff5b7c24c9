// Stand-in for Xamarin.Essentials' PhoneDialer (contact us): the call is recorded as a device request.
namespace Xamarin.Essentials
{
    public static class PhoneDialer
    {
        public static void Open(string number) => EssentialsRequests.Add("PhoneDialer", number);
    }
}
