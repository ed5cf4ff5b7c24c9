/*
 * Describes how an HttpClient is set up: base address, response buffer limit, timeout, client
 * lifetime and message-handler options, mapped for the serializer by their DataProperty names. A
 * setter that receives null keeps the previous value, so partly filled configuration layers onto
 * existing settings. Handler-related properties pass through to a RestMessageHandlerSettings
 * object. The Setup methods copy the stored values onto a given client. A cached client, guarded
 * by _syncRoot, is disposed by ResetSharedClient or by Dispose.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;

using Foundation.Serialization;

namespace Foundation.Http
{
    [DataObject("http_client_settings")]
    public partial class RestHttpClientSettings : IDisposable
    {
        #region Fields
        /// <summary>
        /// Target of the pass-through handler properties; assigning null to MessageHandler leaves
        /// it unchanged.
        /// </summary>
        RestMessageHandlerSettings _handlerSettings;
        Uri _baseAddress;
        long? _maxResponseContentBufferSize;
        /// <summary>
        /// Cached client, disposed and released by ResetSharedClient and disposed by Dispose(bool).
        /// </summary>
        HttpClient _client;
        /// <summary>
        /// Lock taken by ResetSharedClient around disposing and clearing _client.
        /// </summary>
        object _syncRoot;
        bool _disposed;
        #endregion

        #region Properties

        /// <summary>
        /// Used by SetupRequestTimeout whenever no per-instance timeout has been set.
        /// </summary>
        public static TimeSpan DefaultTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __defaultTimeout = value; }
        }

        public static TimeSpan? DefaultMaximumClientLifetime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __defaultMaximumClientLifetime = value; }
        }

        [DataProperty("message_handler")]
        public RestMessageHandlerSettings MessageHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings = value ?? _handlerSettings; }
        }

        [DataProperty("address")]
        public Uri BaseAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _baseAddress = value ?? _baseAddress; }
        }

        [DataProperty("max_response_content_buffer_size")]
        public Int64? MaxResponseContentBufferSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maxResponseContentBufferSize = value ?? _maxResponseContentBufferSize; }
        }

        [DataProperty("timeout")]
        public TimeSpan? Timeout
        {
            // Null keeps the earlier timeout, so a later configuration layer cannot switch back to
            // the default this way.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __timeout = value ?? __timeout; }
        }

        [DataProperty("max_client_lifetime")]
        public TimeSpan? MaximumClientLifetime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __maximumClientLifetime = value ?? __maximumClientLifetime; }
        }

        public bool? AllowAutoRedirect
        {
            // Writes straight through to the handler settings, whose own setter also ignores null,
            // so assigning null here leaves the handler value as it was.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.AllowAutoRedirect = value; }
        }
        public ICredentials Credentials
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.Credentials = value; }
        }
        public bool? UseDefaultCredentials
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.UseDefaultCredentials = value; }
        }
        public bool? PreAuthenticate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.PreAuthenticate = value; }
        }
        public IWebProxy Proxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.Proxy = value; }
        }
        public bool? UseProxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.UseProxy = value; }
        }
        public DecompressionMethods? AutomaticDecompression
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.AutomaticDecompression = value; }
        }
        public ClientCertificateOption? ClientCertificateOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.ClientCertificateOptions = value; }
        }
        public int? MaxAutomaticRedirections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _handlerSettings.MaxAutomaticRedirections = value; }
        }
        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ResetSharedClient()
        {
            // Disposal and clearing happen together under the lock, so two concurrent resets
            // cannot dispose the same client twice. After a reset, _client stays null until it is
            // assigned again.
            lock (_syncRoot) { _client?.Dispose(); _client = null; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetupBaseAddress(HttpClient client)
        {
            // With no address configured, the client's existing BaseAddress is left as it is
            // rather than overwritten with null.
            if (_baseAddress != null) client.BaseAddress = _baseAddress;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SetupMaxBufferSize(HttpClient client)
        {
            // Without a configured limit, the client keeps its own MaxResponseContentBufferSize.
            if (_maxResponseContentBufferSize != null) client.MaxResponseContentBufferSize = _maxResponseContentBufferSize.Value;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SetupRequestTimeout(HttpClient client)
        {
            // The per-instance timeout wins, and otherwise DefaultTimeout applies, so a timeout is
            // always assigned. For example, with __timeout null and a default of 30 seconds, the
            // client gets 30 seconds.
            client.Timeout = __timeout ?? __defaultTimeout;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SetupDefaultRequestHeaders(HttpClient client)
        { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
        {
            Dispose(true);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool disposing)
        {
            // The if guards only the client disposal; _disposed = true runs on every call,
            // including when disposing is false. A later call then sees _disposed set and does not
            // dispose the client again.
            if (!_disposed && disposing) _client?.Dispose(); _disposed = true;
        }

        #endregion
    }
}
