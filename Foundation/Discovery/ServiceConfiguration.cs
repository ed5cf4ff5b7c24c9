/*
 * Holds a service's settings and connectivity sections, read-only and disabled flags, and a
 * per-type store of shared configuration objects.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Foundation.Configuration;

namespace Foundation.Discovery
{
    using static Resources;

    public partial class ServiceConfiguration : IServiceConfiguration
    {
        /// <summary>
        /// Created lazily by UpdateShared, so it stays null until the first shared config is
        /// stored.
        /// </summary>
        private ConcurrentDictionary<Type, object> _configs;
        private bool _disabled;
        private bool _readonly;

        private IConfigurationSection _connectivity;
        private IConfigurationSection _settings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceConfiguration()
        {
        }

        public bool IsReadOnly { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public bool IsDisabled { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public IConfigurationSection Settings { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public IConfigurationSection Connectivity { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateShared<T>(T config)
        {
            (_configs ??= new ConcurrentDictionary<Type, object>())[typeof(T)] = config;
        }
    }
}
