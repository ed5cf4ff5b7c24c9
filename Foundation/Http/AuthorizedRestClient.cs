/*
 * Extends DiscoverableRestClient so that each outgoing request goes through
 * AppendAuthorizationToken before it is sent. The dependency context is stored through the
 * write-only Dependencies property and read again in OnBeforeSend, so it should be assigned before
 * any request is sent.
 */
using Foundation.Discovery;
using Foundation.Http;
using Foundation.Serialization;
using System.Net.Http;
using System.Runtime.CompilerServices;

namespace Foundation.Http
{
    public class AuthorizedRestClient : DiscoverableRestClient
    {
        /// <summary>
        /// Stays null until Dependencies is assigned, and only OnBeforeSend reads it.
        /// </summary>
        IDependencyLoadContext __dependencies;

        #region Init / Cleanup

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthorizedRestClient() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthorizedRestClient(string configPath) : base(configPath) { }

        [DataDependency]
        protected IDependencyLoadContext Dependencies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __dependencies = value; }
        }

        #endregion

        #region Utility Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnBeforeSend(HttpClient client, HttpRequestMessage message)
        {
            // If Dependencies was never set, null is passed as the context.
            AppendAuthorizationToken(message, __dependencies);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AppendAuthorizationToken(HttpRequestMessage message, IDependencyLoadContext dependencies)
        { }

        #endregion
    }
}
