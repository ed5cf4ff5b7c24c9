/*
 * Groups child package managers in a lockable collection and spreads one default assembly load
 * context through the tree. It passes the context up to its parent and down to every child.
 * Locking the collection also locks each child and keeps the tokens until unlock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Foundation.Collections;
using Foundation.Configuration;
using Foundation.Serialization;
using System.Runtime.InteropServices.ComTypes;

namespace Foundation.Packaging
{
    public partial class ServicePackageManager : LockableCollection<IServicePackageManager>, IServicePackageManager
    {
        private static IServicePackageManager __default;
        private IConfigurationManager _configuration;
        private IServicePackageManager _parent;
        private IAssemblyLoadContext _loadContext;
        private List<ILockRemovalToken> _locks;

        public static IServicePackageManager Default { set => __default = value; }
        public IConfigurationManager Configuration { get => _configuration; set => _configuration = value; }

        /// <summary>
        /// A context assigned before this manager joins a parent is pushed up to that parent at
        /// this point.
        /// </summary>
        public void ManagedBy(IServicePackageManager parent)
        {
            _parent = parent;

            if (_loadContext != null)
            {
                parent.AssignDefaultContext(_loadContext);
            }

        }
        public void AssignDefaultContext(IAssemblyLoadContext context)
        {
            // The same-instance check ends the recursion. A child that receives the context calls
            // back to this parent, which returns here because _loadContext was already set.
            if (ReferenceEquals(_loadContext, context))
            {
                return;
            }

            _loadContext = context;

            if (_parent != null)
            {
                _parent.AssignDefaultContext(context);
            }

            ReadOnlyCollection<IServicePackageManager> s;
            // Children are snapshotted under the lock and called outside it, so their calls back
            // into this manager do not run while the lock is held.
            lock(locker)
            {
                s = storage.AsReadOnly();
            }

            foreach(var manager in s)
            {
                manager.AssignDefaultContext(context);
            }
        }

        protected override void LockEntries()
        {
            // One token is kept per child in storage order, and Unlock releases them all and
            // clears the list.
            _locks = new System.Collections.Generic.List<ILockRemovalToken>(storage.Count);
            foreach (var entry in storage)
            {
                var locked = entry.Lock();
                _locks.Add(locked);
            }
        }

        protected override void Unlock()
        {
            foreach (var locked in _locks)
            {
                locked.Unlock();
            }
            _locks.Clear();
        }

        /// <summary>
        /// Each entry added to the collection is attached to this manager, which may push the
        /// entry's context up.
        /// </summary>
        protected override void Setup(IServicePackageManager entry)
        {
            entry.ManagedBy(this);
        }
    }
}
