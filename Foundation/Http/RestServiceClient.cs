/*
 * Holds HTTP client settings and a RestMessageHeaders object set through properties, and provides
 * virtual hooks for cookies, pre-send and pre-deserialize steps whose bodies here do nothing, for
 * derived classes to override. Dispose follows the standard pattern by forwarding to
 * Dispose(true).
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace Foundation.Http
{
    public partial class RestServiceClient : IDisposable
    {
        #region [ Members ]

        private RestHttpClientSettings _httpClientSettings;
        private RestMessageHeaders _headers;

        #endregion

        #region [ Properties ]

        public RestHttpClientSettings HttpClientSettings { get { return _httpClientSettings; } set { _httpClientSettings = value; } }

        public RestMessageHeaders HttpMessageHeaders { get { return _headers; } set { _headers = value; } }

        #endregion

        public virtual void AppendCookies(HttpRequestMessage message, IEnumerable<Cookie> cookies)
        {
            return;
        }
        #region [ Base Methods ]

        public virtual void OnBeforeSend(HttpClient client, HttpRequestMessage message)
        {
            return;
        }

        public virtual void OnBeforeDeserialize(HttpResponseMessage response)
        {
            return;
        }

        #endregion

        #region [ IDisposable Implementation ]

        #region [ Members ]

        private object _syncRoot;
        private Boolean _disposed;

        #endregion

        #region [ Public Methods ]

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion

        #region [ Protected Methods ]

        /// <summary>
        /// Reached from Dispose() with disposing set to true; the base body does nothing, so
        /// derived classes put their cleanup in an override.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            return;
        }

        #endregion

        #endregion
    }
}
