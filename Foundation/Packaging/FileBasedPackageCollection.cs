/*
 * Records package file locations and registers each one as a file-based loader with a
 * ServicePackageSource. Locations loaded before a source is attached are held in a pending set,
 * and ForPackageManager replays them once a source is known. Serialization reports only locations
 * that have been registered with a source.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Foundation.Configuration;
using Foundation.Serialization;

namespace Foundation.Packaging
{
    public class FileBasedPackageCollection : ICustomCollectionSerialization, ICollectionDeserialization
    {
        private ServicePackageSource _manager;
        private HashSet<string> _files;
        private HashSet<string> _pending;
        private string basePath;
        private object _syncRoot = new object();

        public FileBasedPackageCollection()
        {

        }

        public string BasePath { set => basePath = value; }

        public FileBasedPackageCollection(ServicePackageSource manager)
        {
            ForPackageManager(manager);
        }

        internal void ForPackageManager(ServicePackageSource manager)
        {
            _manager = manager;
            LoadPending();
        }

        public void Load(string location)
        {
            lock (_syncRoot)
            {
                LoadInternal(location);
            }
        }

        /// <summary>
        /// Both sets are created on first use. A location already registered or still pending is
        /// ignored, so loading the same path twice adds one loader.
        /// </summary>
        private void LoadInternal(string location)
        {
            if (_files == null)
            {
                _files = new HashSet<string>();
            }

            if (_pending == null)
            {
                _pending = new HashSet<string>();
            }

            if (_files.Contains(location) || _pending.Contains(location))
            {
                return;
            }

            // With no source yet, the path waits in _pending until LoadPending runs.
            if (_manager != null)
            {
                _files.Add(location);

                _manager.Add(new FileBasePackageLoader(location));
            }
            else
            {
                _pending.Add(location);
            }
        }

        internal void LoadPending()
        {
            if (_pending == null)
            {
                return;
            }

            // The pending set is copied and cleared first, because LoadInternal skips any path
            // still found in _pending and would otherwise drop every replayed entry.
            var pending = new List<string>(_pending);
            _pending.Clear();

            foreach(var file in pending)
            {
                LoadInternal(file);
            }
        }

        void ICollectionDeserialization.AppendFromDeserialization(MapDeserializationOptions options, object item)
        {
            
        }

        /// <summary>
        /// Before the first Load this yields nothing, and pending paths are never included.
        /// </summary>
        IEnumerable<object> ICollectionSerialization.Enumerate(MapSerializationOptions options)
        {
            foreach(var file in _files ?? Enumerable.Empty<string>())
            {
                yield return file;
            }
        }
    }
}
