/*
 * Builds one configuration tree from an ordered set of providers and answers path lookups from it.
 * Add keeps providers sorted by Priority. PopulateConfiguration lets each provider, in list order,
 * write into a shared ConfigurationMutator, and keeps the result only if it is a dictionary. The
 * indexer and MakeReadOnly work on the tree that PopulateConfiguration assigns. A static Default
 * slot holds a process-wide manager and takes a reference on it when set. Dispose clears the
 * providers and releases the wait handle once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Foundation.Data;
using Foundation.Logging;
using Foundation.Tasks;

namespace Foundation.Configuration
{
    public partial class ConfigurationManager : IConfigurationSection, IConfigurationManager, ICollection<IConfigurationProvider>
    {
        private static IConfigurationManager _default;

        public static IConfigurationManager Default
        {
            set
            {
                // The slot is write-only here, and only a non-null manager receives AddRef.
                _default = value;

                if (value != null)
                {
                    value.AddRef();
                }
            }
        }

        private IConfigurationSection _configuration;
        public ConfigurationProviderCollection _providers;
        private bool _readOnly;
        private IConfigurationEnvironment _environment;
        private int _cacheFetchEntered;
        private bool _initialized;
        private AutoResetEvent _gate;
        private int _waiting;
        private LockRemovalManager _lockManager;
        private object _syncRoot;
        private List<ILockRemovalToken> _locks;
        private ILockRemovalToken _environmentLock;
        private bool _disposed;

        public ConfigurationManager()
        {
            _providers = new ConfigurationProviderCollection();
        }

        public DateTime? LastModified { get; protected set; } = null;

        public bool IsLocked { get; }

        public bool ChangesPending { get; protected set; }
        

        public IConfigurationEnvironment Environment
        {
            get { return _environment; }
            set { _environment = value; }
        }

        public virtual void Invalidate()
        {

        }

        public void MakeReadOnly()
        {
            _configuration.MakeReadOnly();
        }

        private void LeaveBlocking(bool success)
        {
        }

        protected virtual void PopulateConfiguration()
        {
            var mutator = new ConfigurationMutator();

            foreach (var provider in _providers)
            {
                // Providers run in list order, so with Add ordering a higher-priority provider
                // writes after the lower-priority ones.
                provider.Build(mutator);
            }

            _configuration = mutator.Section;

            // A missing or non-dictionary root is replaced by an empty dictionary, so the root is
            // always a dictionary after this method.
            if (_configuration == null || _configuration.SectionType != ConfigurationSectionType.Dictionary)
                _configuration = new ConfigurationDictionary();
        }

        private void Unlock()
        {
        }

        public int Count => _providers.Count;
        public bool IsReadOnly { get; }

        public void Add(IConfigurationProvider item)
        {
            var index = _providers.Count;

            // Walks back only past providers with strictly higher priority, so equal priorities
            // keep insertion order; adding priority 3 to [1, 3, 5] stops at index 2, giving [1, 3,
            // 3(new), 5].
            while (index > 0 && _providers[index - 1].Priority > item.Priority)
            {
                index--;
            }

            _providers.Insert(index, item);
        }

        public void Clear()
        {
            _providers.Clear();
        }

        public void Insert(int index, IConfigurationProvider item)
        {
            // Skips priority ordering; the caller picks the position.
            _providers.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _providers.RemoveAt(index);
        }

        public virtual ConfigurationSectionType SectionType { get; }
        public virtual Type ValueType { get; }

        public virtual object this[string path, int startIndex = 0, object defaultValue = null]
        {
            get => _configuration[path, startIndex, defaultValue];
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (_disposed)
                return;

            if (disposing)
            {
                _providers.Clear();

                _gate?.Dispose();
            }

            _disposed = true;
        }
    }
}
