/*
 * Holds optional message-handler options, where null means "not configured". Each instance setter
 * keeps the current value when given null, so a setting can be added or replaced through its
 * property but not cleared. Two static defaults, transport security and proxy, are shared
 * process-wide and kept apart from the per-instance values. Credentials and Proxy have no
 * DataProperty name, unlike the other instance options.
 */
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Authentication;

using Foundation.Serialization;

namespace Foundation.Http
{
    [DataObject("message_handler_settings")]
    public partial class RestMessageHandlerSettings
    {
        #region Fields

        /// <summary>
        /// Process-wide defaults. Their setters store the value as given, null included, unlike the
        /// instance setters.
        /// </summary>
        static SslProtocols __transportSecurity;
        static IWebProxy __proxy;		

		bool? _allowAutoRedirect;
        /// <summary>
        /// Nullable so that "not set" can be told apart from an explicit SslProtocols value.
        /// </summary>
        SslProtocols? _transportSecurity;
        ICredentials _credentials;
        bool? _useDefaultCredentials;
        bool? _preAuthenticate;
        IWebProxy _proxy;
        bool? _useProxy;
        DecompressionMethods? _automaticDecompression;
        ClientCertificateOption? _clientCertificateOptions;
        int? _maxAutomaticRedirections;

        #endregion

        #region Properties

        public static SslProtocols DefaultTransportSecurity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __transportSecurity = value; }
        }

        public static IWebProxy DefaultProxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __proxy = value; }
        }
        
        [DataProperty("allow_auto_redirect")]
        public bool? AllowAutoRedirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _allowAutoRedirect = value ?? _allowAutoRedirect; }
        }

        [DataProperty("transport_security")]
        public SslProtocols? TransportSecurity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _transportSecurity = value ?? _transportSecurity; }
        }

        public ICredentials Credentials
        {
            // Null is ignored here too, so credentials once assigned cannot be removed through
            // this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _credentials = value ?? _credentials; }
        }
        [DataProperty("use_default_credentials")]
        public bool? UseDefaultCredentials
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useDefaultCredentials = value ?? _useDefaultCredentials; }
        }

        [DataProperty("preauthenticate")]
        public bool? PreAuthenticate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _preAuthenticate = value ?? _preAuthenticate; }
        }
        public IWebProxy Proxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _proxy = value ?? _proxy; }
        }

        [DataProperty("use_proxy")]
        public bool? UseProxy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _useProxy = value ?? _useProxy; }
        }

        [DataProperty("automatic_decompression")]
        public DecompressionMethods? AutomaticDecompression
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _automaticDecompression = value ?? _automaticDecompression; }
        }

        [DataProperty("client_certificate_options")]
        public ClientCertificateOption? ClientCertificateOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _clientCertificateOptions = value ?? _clientCertificateOptions; }
        }

        [DataProperty("max_automatic_redirections")]
        public int? MaxAutomaticRedirections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _maxAutomaticRedirections = value ?? _maxAutomaticRedirections; }
        }

        #endregion
    }
}
