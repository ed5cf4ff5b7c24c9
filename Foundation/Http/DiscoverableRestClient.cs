/*
 * Holds the configuration sources for a REST service client: a configuration path, a global
 * configuration section and a per-service configuration. Each is supplied through a write-only
 * setter. The path falls back to a process-wide default when it is assigned null. Assigning the
 * local configuration stores it and then calls OnInit straight away. Endpoint and configuration
 * hooks come from the discovery interfaces the class implements.
 */
using System.Collections.Concurrent;
using Foundation.Configuration;
using Foundation.Discovery;
using Foundation.Http;
using Foundation.Net;
using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Http
{
    public partial class DiscoverableRestClient : RestServiceClient, IWantServiceEndpoint, IWantServiceConfiguration
    {
        #region Fields

        /// <summary>
        /// Shared by every instance, and read only by the ConfigurationPath setter when that setter
        /// receives null.
        /// </summary>
        static string __defaultConfigurationPath;

        string _configPath;
        IConfigurationSection _globalConfig;
        IServiceConfiguration _localConfig;
        bool _configured;
        readonly object _syncRoot;
        static readonly ConcurrentDictionary<string, IServiceConfiguration> _configs;
        #endregion

        #region Init / Cleanup

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiscoverableRestClient() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiscoverableRestClient(string configPath)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetConfigurationPathFromDefault(string path)
        { }

        #endregion

        #region Public Members

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ForServiceEndpoint(IServiceEndpoint endpoint)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyServiceConfiguration(IServiceConfiguration config)
        { }

        #endregion

        #endregion

        #region Protected Members

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void SetupHttpConfiguration()
        { }

        #endregion

        #region Properties

        public static string DefaultConfigurationPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { __defaultConfigurationPath = value; }
        }

        public string ConfigurationPath
        {
            // Falls back in two steps: a non-null value wins, then the static default, and
            // otherwise the current path is kept. For example, with a default of "services",
            // assigning null yields "services"; with no default set, _configPath stays unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _configPath = (value ?? __defaultConfigurationPath) ?? _configPath; }
        }

        [DataDependency]
        public IConfigurationSection GlobalConfiguration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _globalConfig = value; }
        }

        public IServiceConfiguration LocalConfiguration
        {
            // The field is stored before OnInit runs, so OnInit sees the new value. Assigning null
            // still stores null and still calls OnInit.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _localConfig = value; OnInit(); }
        }

        #endregion

        #endregion
    }
}
