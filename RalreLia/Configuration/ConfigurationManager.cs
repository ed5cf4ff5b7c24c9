using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static RalreLia.Constants;
using RalreLia.Cryptography;

namespace RalreLia.Configuration
{
    /// <summary>
    /// A singleton that manage the configuration file
    /// </summary>
    public partial class ConfigurationManager : IConfigurationManager
    {
        private readonly SemaphoreSlim _semaphoreSlim;
        private static IConfigurationStreamProviderFactory _factory;
        private bool _initialized;
        private Configuration _configuration;

        protected ConfigurationManager()
        {
            _semaphoreSlim = new SemaphoreSlim(1, 1);
        }

        private static readonly IConfigurationManager Singleton = new ConfigurationManager();

        /// <summary>
        /// The singleton for ConfigurationManager
        /// </summary>
        public static IConfigurationManager Instance { get; } = Singleton;

        /// <summary>
        /// Sets the factory that provides the configuration stream
        /// </summary>
        /// <param name="factory"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public static void Initialize(IConfigurationStreamProviderFactory factory)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory), "Cannot be null nor empty.");
        }
    }
}
