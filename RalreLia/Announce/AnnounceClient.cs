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

namespace RalreLia.Announce
{
    #region Nested Types

    internal partial class AnnounceClient : ApiClientBase
    {
        #region Constructors

        /// <summary>  
        /// Initializes a new instance of the <see cref="AnnounceClient"/> class.
        /// </summary>
        /// <param name="caller">
        /// The calling page.
        /// </param>
        public AnnounceClient( Page caller = null ) : base( caller )
        {

        } 
        
        #endregion
    }

    #endregion
}
