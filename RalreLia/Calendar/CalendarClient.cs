/*
 * Builds a Calendar API client by passing the default base API URL and the calendar module
 * constant to ApiClientBase.
 */
using Core.Consumer.Calendar;
using Core.Consumer.Exceptions;
using static RalreLia.Constants;
using RalreLia.Controls;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Calendar
{
    /// <summary>
    /// This client accesses the Calendar API.
    /// </summary>
    internal class CalendarClient : ApiClientBase
    {
        /// <summary>
        /// The caller page is optional and is forwarded unchanged to the base class.
        /// </summary>
        public CalendarClient(Page caller = null)
            : base(DefaultEndpoints.BaseApiUrl, ApiModuleConstants.CalendarApi, caller)
        {
        }
    }
}
