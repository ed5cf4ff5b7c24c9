/*
 * Declares an internal API client that passes an optional calling page straight to the shared base
 * client.
 */
using System.Net.Http;
using Xamarin.Forms;
using RalreLia.Services;
using RalreLia.SharedUtils;


namespace RalreLia.DeviceBackground
{
    internal class DeviceBackgroundClient : ApiClientBase
    {
        public DeviceBackgroundClient(Page caller = null) : base(caller)
        {
        }

    }
}
