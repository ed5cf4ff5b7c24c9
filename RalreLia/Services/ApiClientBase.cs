/*
 * Abstract partial base for API clients; only derived classes can set the Caller page.
 */
using Xamarin.Forms;

namespace RalreLia.Services
{
    abstract partial class ApiClientBase
    {
        public Page Caller { protected set; get; }

        protected ApiClientBase()
            : base()
        {

        }
    }
}
