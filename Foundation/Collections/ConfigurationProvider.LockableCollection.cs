/*
 * Wraps a List<TEntry> so that writes can be held back while the collection is locked. The indexer
 * setter, Add, Insert, RemoveAt and Remove all go through Write, which waits on the lock manager
 * while IsLocked is set and then changes the list under _syncRoot. Count, the indexer getter,
 * IndexOf, Contains, CopyTo, enumeration and Clear touch the list directly, without waiting or
 * locking. Derived types set the lock with LockEntries and release it with Unlock. Add and Insert
 * call the virtual Setup hook for each new entry after it is stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Foundation.Configuration;

namespace Foundation.Collections
{
    public class LockableCollection<TEntry> : IList<TEntry>
    {
        #region Private 

        private List<TEntry> _providers;

        private LockRemovalManager _lockManager;
        /// <summary>
        /// The field initializer matters: the IEnumerable constructor calls Add before it assigns
        /// _syncRoot, and Write always locks on this object.
        /// </summary>
        private object _syncRoot = new object();

        #endregion

        #region Constructors

        [MethodImpl( MethodImplOptions.NoInlining )]
        public LockableCollection()
        {
            _providers = new List<TEntry>();

            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public LockableCollection( int capacity )
        {
            _providers = new List<TEntry>( capacity );

            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public LockableCollection( IEnumerable<TEntry> collection )
        {
            // A null source yields an empty list. Each entry goes through Add, so Setup runs once
            // per entry, and a derived override of Setup runs here before the derived constructor
            // body. _lockManager is still null during these calls; that works only because
            // IsLocked starts false, so Write never reaches Wait.
            if( null != collection )
            {
                _providers = new List<TEntry>();

                foreach( var entry in collection )
                {
                    this.Add( entry );
                }
            }

            else
            {
                _providers = new List<TEntry>();
            }

            _lockManager    = new LockRemovalManager();
            _syncRoot       = new object();
        }

        #endregion

        #region Public 

        public bool IsLocked
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get;
            private set;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void LockEntries()
        {
            lock( _syncRoot )
            {
                IsLocked = true;
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void Unlock()
        {
            lock( _syncRoot )
            {
                // The manager is released only while the collection is locked, so a second Unlock
                // call does nothing.
                if( IsLocked )
                {
                    _lockManager.Unlock();

                    IsLocked = false;
                }
            }
        }

        #endregion

        #region IList<TEntry> Members

        public int Count
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { return _providers.Count; }
        }

        public bool IsReadOnly
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { return false; }
        }

        public TEntry this[int index]
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return _providers[ index ];
            }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                Write( () => { _providers[ index ] = value; } );
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Add( TEntry item )
        {
            // Setup runs inside the same write, still holding _syncRoot, after the entry is
            // already in the list.
            Write( () => { _providers.Add( item ); Setup( item ); } );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void Setup( TEntry entry ) { }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Clear()
        {
            _providers.Clear();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void CopyTo( TEntry[] array, int arrayIndex )
        {
            _providers.CopyTo( array, arrayIndex );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Insert( int index, TEntry item )
        {
            Write( () => { _providers.Insert( index, item ); Setup( item ); } );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void RemoveAt( int index )
        {
            Write( () => { _providers.RemoveAt( index ); } );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        int IList<TEntry>.IndexOf( TEntry item )
        {
            return _providers.IndexOf( item );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        bool ICollection<TEntry>.Contains( TEntry item )
        {
            return _providers.Contains( item );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        bool ICollection<TEntry>.Remove( TEntry item )
        {
            // Returns the result of List.Remove, which is false when the item was not present.
            return Write( () => _providers.Remove( item ) );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerator<TEntry> IEnumerable<TEntry>.GetEnumerator()
        {
            return _providers.GetEnumerator();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _providers.GetEnumerator();
        }

        #endregion

        #region Private Methods

        // Waits out a lock (forcing it once a wait runs out), then writes under the sync root.
        [MethodImpl( MethodImplOptions.NoInlining )]
        private TResult Write<TResult>( Func<TResult> write )
        {
            var forced = false;
            while( true )
            {
                // Keeps waiting while the collection is locked. A Wait(3000) call that returns
                // true sets forced, which ends the wait even though nobody released the lock.
                while( IsLocked && !forced )
                    forced = _lockManager.Wait( 3000 );

                lock( _syncRoot )
                {
                    // IsLocked can be set between the wait and taking _syncRoot, so it is checked
                    // again under the lock; if it is set, the outer loop goes back to waiting. A
                    // forced write skips this check.
                    if( IsLocked && !forced )
                        continue;

                    var result = write();

                    // A forced write clears the lock here, so later writes go through without
                    // waiting.
                    if( forced )
                        IsLocked = false;

                    return result;
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void Write( Action write ) => Write( () => { write(); return true; } );

        #endregion
    }
}
