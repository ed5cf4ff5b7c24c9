/*
 * Keeps a table of key-prefix handlers, matched case-insensitively unless another comparer is
 * given. Add and Set take _syncRoot, then wait on the lock manager while IsLocked is set, until a
 * Wait(3000) call returns true. That forces the write through and clears the flag. Count, Comparer
 * and enumeration read the table directly, without locking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Configuration
{
    public partial class KeyPrefixHandlers : IKeyPrefixHandlers, IEnumerable<KeyValuePair<string, ProcessKeyPrefix>>
    {
        #region Private 

        private Dictionary<string, ProcessKeyPrefix> _prefixes;

        private LockRemovalManager _lockManager;
        private object _syncRoot;

        #endregion

        #region Constructors

        [MethodImpl( MethodImplOptions.NoInlining )]
        public KeyPrefixHandlers()
        {
            _prefixes = new Dictionary<string, ProcessKeyPrefix>( StringComparer.OrdinalIgnoreCase );

            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public KeyPrefixHandlers( StringComparer comparer )
        {
            // A null comparer falls back to case-insensitive ordinal matching.
            _prefixes = new Dictionary<string, ProcessKeyPrefix>( comparer ?? StringComparer.OrdinalIgnoreCase );

            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public KeyPrefixHandlers( IDictionary<string, ProcessKeyPrefix> setup )
        {
            _prefixes = new Dictionary<string, ProcessKeyPrefix>( StringComparer.OrdinalIgnoreCase );
            
            if( null != setup )
            {
                foreach( var kvp in setup )
                {
                    // Entries are copied with Add, so two setup keys that differ only in case
                    // throw ArgumentException under the default comparer.
                    _prefixes.Add( kvp.Key, kvp.Value );
                }
            }

            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public KeyPrefixHandlers( IDictionary<string, ProcessKeyPrefix> setup, StringComparer comparer )
        {
            _prefixes = new Dictionary<string, ProcessKeyPrefix>( comparer ?? StringComparer.OrdinalIgnoreCase );

            if( null != setup )
            {
                foreach( var kvp in setup )
                {
                    _prefixes.Add( kvp.Key, kvp.Value );
                }
            }

            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
        }

        #endregion

        #region IKeyPrefixDescriptors Members

        public bool IsLocked
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get;
            private set;
        }

        public int Count
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { return _prefixes.Count; }
        }

        public IEqualityComparer<string> Comparer
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { return _prefixes.Comparer; }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Add( string prefix, ProcessKeyPrefix action )
        {
            lock( _syncRoot )
            {
                var forced = false;
                // The wait happens while _syncRoot is held, so other Add and Set calls queue
                // behind it.
                while( IsLocked && !forced )
                    forced = _lockManager.Wait( 3000 );

                // Dictionary.Add throws ArgumentException for a prefix that is already present;
                // "Db" and "DB" count as the same by default. Set replaces the entry instead.
                _prefixes.Add( prefix, action );

                // A forced write clears the lock, so later calls stop waiting.
                if( forced )
                    IsLocked = false;
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Set( string prefix, ProcessKeyPrefix action )
        {
            lock( _syncRoot )
            {
                var forced = false;
                while( IsLocked && !forced )
                    forced = _lockManager.Wait( 3000 );

                _prefixes[ prefix ] = action;

                if( forced )
                    IsLocked = false;
            }
        }

        #endregion
        #region IEnumerable Members

        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerator<KeyValuePair<string, ProcessKeyPrefix>> IEnumerable<KeyValuePair<string, ProcessKeyPrefix>>.GetEnumerator()
        {
            // Enumerates the live dictionary; an Add during enumeration makes the enumerator
            // throw.
            return _prefixes.GetEnumerator();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _prefixes.GetEnumerator();
        }

        #endregion
    }
}
