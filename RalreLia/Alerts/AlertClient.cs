using Enterprise.Constants.Api;
using System.Net.Http;
using System.Net.Http.Headers;
using Enterprise.Messages.Api.Communication;
using Enterprise.Portable.Extensions;
using Enterprise.Portable.Extensions.Encryption;
using Newtonsoft.Json;
using Enterprise.Portable.Logging;
using Enterprise.Core.XForms.Services.Errors;
using Xamarin.Forms;
using RalreLia.Services;

namespace RalreLia.Alerts
{
    #region Nested Types

    internal partial class AlertClient : ApiClientBase
    {
        #region Constructors

        /// <summary>  
        /// Initializes a new instance of the <see cref="AlertClient"/> class.
        /// </summary>
        /// <param name="caller">
        /// The calling page.
        /// </param>
        public AlertClient( Page caller = null ) : base( caller )
        {

        } 
        
        #endregion
    }

    internal class DeviceRegistrationClient : ApiClientBase
    {
        #region Constructors

        /// <summary>  
        /// Initializes a new instance of the <see cref="DeviceRegistrationClient"/> class.
        /// </summary>
        /// <param name="caller">
        /// The calling page.
        /// </param>
        public DeviceRegistrationClient( Page caller = null ) : base( caller )
        {

        } 
        
        #endregion
    }

    #endregion
}
