using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    class ContactInfoClient : ApiClientBase
    {
        public ContactInfoClient(Page caller = null)
        {
        }
    }
}
