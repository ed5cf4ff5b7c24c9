/*
 * Declares an internal ApiClientBase subclass whose caller Page defaults to null.
 */
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    internal class AccounceClient : ApiClientBase
    {
        public AccounceClient(Page caller = null)
        {

        }
    }
}
