/*
 * Declares part of an ApiClientBase-derived client with one constructor.
 */
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Authentication
{
    partial class ContactInfoClient : ApiClientBase
    {
        /// <summary>
        /// Since caller defaults to null, the client can be constructed without arguments.
        /// </summary>
        public ContactInfoClient(Page caller = null)
        {
        }
    }
}
