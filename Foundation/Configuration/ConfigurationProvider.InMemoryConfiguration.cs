/*
 * Holds configuration content, either a string-keyed map or a list of objects, and writes it to an
 * IConfigurationWriter. WriteTo marks the instance locked, then writes the content unchanged when
 * no manager is set. Otherwise WriteMap and WriteList walk the content: they turn reference
 * strings into "{#piece#}" paths, and they send nested maps or lists whose first key is not a
 * restricted prefix to the handlers in KeyPrefixes. Update swaps the content after waiting on a
 * prefix lock token. ApplyExternalConfiguration writes out external sources chosen by base path,
 * URL and optional type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Foundation.Log;
using Foundation.Log.Recipes;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [ DataObject( "in_memory" ) ]
    public partial class InMemoryConfiguration : IConfigurationProvider
    {
        #region Private 

        /// <summary>
        /// Holds either an IDictionary&lt;string, object&gt; or an IEnumerable&lt;object&gt;.
        /// WriteTo checks for the dictionary form first and writes nothing while this is null.
        /// </summary>
        private object _content;

        private IConfigurationManager _manager;
        private ConfigurationProviderCollection _configurationSources;
        private IKeyPrefixHandlers _prefixes;
        private string _basePath;
        private bool _allowImport;

        /// <summary>
        /// ApplyConfigurationReference wraps each piece of a configuration reference between these
        /// two markers.
        /// </summary>
        private static readonly string _initKey = "{#";
        private static readonly string _finalKey = "#}";

        private LockRemovalManager _lockManager;
        private object _syncRoot;

        /// <summary>
        /// Every constructor creates this token from _lockManager. Update waits on it before
        /// swapping the content, and Unlock releases it.
        /// </summary>
        private ILockRemovalToken _prefixLock;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InMemoryConfiguration"/> class.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public InMemoryConfiguration()
        {
            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
            // The default constructor leaves _content null and _allowImport false, so WriteTo
            // writes nothing until Update supplies content.
            _prefixLock = _lockManager.CreateToken();
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public InMemoryConfiguration( IDictionary<string, object> content )
        {
            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
            _prefixLock = _lockManager.CreateToken();

            _allowImport = true;

            // A null dictionary is stored as it is, which leaves _content null.
            Update( content, false );
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public InMemoryConfiguration( IEnumerable<object> content )
        {
            _lockManager = new LockRemovalManager();
            _syncRoot = new object();
            _prefixLock = _lockManager.CreateToken();

            _allowImport = true;

            // A null list becomes an empty one. Without a manager, WriteTo then still calls
            // WriteObject, with an empty list.
            Update( content ?? new List<object>(), false );
        }

        #endregion

        #region IConfiguratino Members

        /// <summary>
        /// Sets the configuration manager.
        /// </summary>
        /// <value>The manager.</value>
        public IConfigurationManager Manager
        {
            get { return _manager; }
            [MethodImpl( MethodImplOptions.NoInlining )]
            protected set
            {
                _manager = value;
            }
        }

        public ConfigurationProviderCollection ExternalSources
        {
            get { return _configurationSources; }
            [MethodImpl( MethodImplOptions.NoInlining )]
            protected set
            {
                _configurationSources = value;
            }
        }

        public IKeyPrefixHandlers KeyPrefixes
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                _prefixes = value;
            }
        }

        /// <summary>
        /// Gets the base import path for all I/O.
        /// </summary>
        /// <value>The base path.</value>
        [DataProperty( "base_path" )]
        public string BasePath
        {
            get { return _basePath; }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                _basePath = value;
            }
        }

        [DataProperty( "allow_import" )]
        public bool AllowImport
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                _allowImport = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="InMemoryConfiguration"/> is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get; private set;
        }

        /// <summary>
        /// Registers the <see cref="IConfigurationProvider"/>.
        /// </summary>
        /// <param name="manager">The manager.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void RegisteredWith( IConfigurationManager manager )
        {
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public virtual void Invalidate()
        {
            // Only WriteTo assigns IsLocked, and it sets it to true, so after the first write this
            // returns at once. PhysicalFileConfiguration re-reads its file before calling this.
            if( IsLocked )
                return;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void Update( IDictionary<string, object> content, bool suppressInvalidate )
        {
            // Blocks until the prefix token is released for this instance, and only then replaces
            // the content reference.
            _prefixLock.WaitForUnlock( this );

            _content = content;

            // With true, the token is released after the swap. The constructors pass false; file
            // reloads pass true.
            if( suppressInvalidate )
                Unlock();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void Update( IEnumerable<object> content, bool suppressInvalidate )
        {
            _prefixLock.WaitForUnlock( this );

            _content = content;

            if( suppressInvalidate )
                Unlock();
        }

        /// <summary>
        /// Writes the configuration.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void WriteTo( IConfigurationWriter writer, IConfigurationEnvironment environment )
        {
            // Set before the null check, so even an empty provider counts as locked after its
            // first write.
            IsLocked = true;

            if( null == _content )
                return;

            var map = _content as IDictionary<string, object>;

            if( null != map )
            {
                // If we can't expand environment variable names the return the map unmodified...
                if( null == _manager )
                {
                    foreach( var kvp in map )
                    {
                        writer.WriteKeyAndValue( kvp.Key, kvp.Value );
                    }

                    return;
                }

                // With a manager, each entry is checked for references and prefixed blocks instead
                // of being copied.
                WriteMap( writer, environment, map );
            }

            else
            {
                // Content that is neither a map nor an IEnumerable<object> gives null here. That
                // null is passed to WriteObject when no manager is set and is skipped otherwise.
                var list = _content as IEnumerable<object>;

                // If we can't expand environment variable names the return the map unmodified...
                if( null == _manager )
                {
                    writer.WriteObject( list );
                    return;
                }

                if( null != list )
                {
                    WriteList( writer, environment, list );
                }
            }
        }

        /// <summary>
        /// Invalidates the external configuration sources.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void ResetExternalSources()
        {
            if( null != _configurationSources )
            {
                foreach( var kvp in _configurationSources )
                {
                   kvp.Invalidate();
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void WriteMap( IConfigurationWriter writer, IConfigurationEnvironment environment, IDictionary<string, object> map )
        {
            // Records whether the current value was already given to a prefix handler; it is reset
            // for every entry.
            var invalidate = false;
            IConfigurationProvider provider = null;

            foreach( var kvp in map )
            {
                invalidate = false;

                // The key is written before its value is checked, so each branch below supplies
                // the value for this key.
                writer.WriteKey( kvp.Key );

                var text = kvp.Value as string;
                if( null != text && ConfigurationExpressions.ConfigurationReferenceMatch.IsMatch( text ) )
                {
                    ApplyConfigurationReference( writer, environment, kvp.Key, text );
                }

                else 
                {
                    // Matches only sequences whose element type is a dictionary type, such as
                    // List<Dictionary<string, object>>. A List<object> that holds maps fails this
                    // cast and is written by WriteValue.
                    var list = kvp.Value as IEnumerable<IDictionary<string, object>>;
                    if( null != list )
                    {
                        foreach( var item in list )
                        {
                            // One item whose first key is not a restricted prefix sends the whole
                            // list to ApplyExternalList once; the break stops other items from
                            // repeating it.
                            if( item.Count > 0 && !ConfigurationProviderCollection.IsKeyPrefixRestricted( item.Keys.First() ) )
                            {
                                ApplyExternalList( writer, environment, list );
                                invalidate = true;
                                break;
                            }
                        }
                    }

                    if( !invalidate )
                    {
                        var inner = kvp.Value as IDictionary<string, object>;
                        if( null != inner && !invalidate )
                        {
                            // An empty map, or one whose first key is a restricted prefix, is
                            // written as a plain value.
                            if( inner.Count > 0 && !ConfigurationProviderCollection.IsKeyPrefixRestricted( inner.Keys.First() ) )
                            {
                                ApplyExternalMap( writer, environment, inner );
                                invalidate = true;
                            }
                        }
                    }

                    if( !invalidate )
                    {
                        writer.WriteValue( kvp.Value );
                    }
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void WriteList( IConfigurationWriter writer, IConfigurationEnvironment environment, IEnumerable<object> list )
        {
            var invalidate = false;

            // A null list is treated as empty.
            foreach( var value in list ?? new object[ 0 ] )
            {
                invalidate = false;

                var text = value as string;
                if( null != text )
                {
                    if( ConfigurationExpressions.ConfigurationReferenceMatch.IsMatch( text ) )
                    {
                        // List items have no key, so a "_key" first piece is kept as it is.
                        ApplyConfigurationReference( writer, environment, null, text );
                        continue;
                    }
                }

                // A string is an IEnumerable<char>, and a map enumerates KeyValuePair structs, so
                // neither matches this cast. Only sequences of reference types, such as
                // List<object>, can reach ApplyExternalList.
                var inner = value as IEnumerable<object>;
                if( null != inner == true )
                {
                    // The first element, converted to a string, takes the place of the key whose
                    // prefix is checked.
                    if( inner.Any() && !ConfigurationProviderCollection.IsKeyPrefixRestricted( Convert.ToString( inner.ElementAt( 0 ) ) ) )
                    {
                        ApplyExternalList( writer, environment, inner );
                        invalidate = true;
                    }
                }

                if( !invalidate )
                {
                    var u_inner = value as IDictionary<string, object>;
                    if( null != u_inner && !invalidate )
                    {
                        if( u_inner.Count > 0 && !ConfigurationProviderCollection.IsKeyPrefixRestricted( u_inner.Keys.First() ) )
                        {
                            ApplyExternalMap( writer, environment, u_inner );
                            invalidate = true;
                        }
                    }
                }

                // Unlike WriteMap, no key is written here, only the value.
                if( !invalidate )
                {
                    writer.WriteValue( value );
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void ApplyConfigurationReference( IConfigurationWriter writer, IConfigurationEnvironment environment, string key,
            string reference )
        {
            var text = new StringBuilder();

            // With key "db": "_key/host" becomes "{#db#}/{#host#}", "$app$/x" becomes
            // "{#$app$#}/{#x#}", and "other/host" drops its first piece and becomes "{#host#}".
            var pieces = Convert.ToString( reference ).Split( '/' );
            for( var i = 0; i < pieces.Length; i++ )
            {
                if( 0 == i )
                {
                    // A blank key leaves "_key" in place. Any first piece other than "_key" or
                    // "$app$" is skipped. The separator is only appended after a kept piece, so a
                    // skipped first piece leaves no leading slash.
                    if( 0 == String.Compare( pieces[ i ], "_key", StringComparison.OrdinalIgnoreCase) )
                        pieces[ i ] = String.IsNullOrWhiteSpace( key ) 
                                        ? pieces[ i ] 
                                        : key;

                    else if( 0 != String.Compare( pieces[ i ], "$app$", StringComparison.OrdinalIgnoreCase ) )
                        continue;
                }

                text.Append( _initKey + pieces[ i ] + _finalKey );
                if( i + 1 < pieces.Length )
                    text.Append( "/" );
            }

            writer.WriteValue( text.ToString() );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void ApplyExternalConfiguration( IConfigurationWriter writer, IConfigurationEnvironment environment, object instructions )
        {
            // Fails at once when no source collection has been set; the message is passed through
            // StaticLog.TraceError before the throw.
            if( null == _configurationSources )
                throw new InvalidOperationException( StaticLog.TraceError( "An external configuration provider is missing. The external provider collection hasn't been set." ) );

            // Up to three passes follow, and each runs only if the earlier ones applied nothing.
            // The first handles list blocks that carry "config", the second matches whole sources
            // against the list, and the third handles a single string or map.
            bool applied = false;

            var list = instructions as IEnumerable<object>;
            if( null != list )
            {
                foreach( var input in list.OfType<IDictionary<string, object>>() )
                {
                    foreach( var source in _configurationSources )
                    {
                        // A source is considered only when its BasePath equals this provider's,
                        // ignoring case; every pass uses the same filter.
                        if( !source.BasePath.Equals( _basePath, StringComparison.OrdinalIgnoreCase ) )
                            continue;

                        if( source.SourceURL.Equals( ( string )input[ "url" ], StringComparison.OrdinalIgnoreCase ) )
                        {
                            // When a "type" is given, the source must be exactly the mapped type;
                            // a subclass does not match.
                            if( input.ContainsKey( "type" ) )
                                if( DataObjectResolver.MapNameWithType( ( string )input[ "type" ] ) != source.GetType() )
                                    continue;

                            if( input.ContainsKey( "config" ) )
                            {
                                // The source writes into a writer built over a fresh provider.
                                // That provider's content is then set to the "config" block and
                                // written to the caller's writer.
                                var root = new InMemoryConfiguration();
                                var write = RawDataStructure.Create( root );

                                var content = input[ "config" ];

                                source.WriteTo( write, environment );
                                root.Update( ( IDictionary<string, object> )content, false );
                                root.WriteTo( writer, environment );

                                applied = true;
                            }
                        }
                    }
                }

                if( !applied )
                {
                    foreach( var source in _configurationSources )
                    {
                        if( !source.BasePath.Equals( _basePath, StringComparison.OrdinalIgnoreCase ) )
                            continue;

                        // Any matching URL string or block sets match, and any entry that is
                        // neither a string nor a map clears it. For a source at "u1", ["u1"]
                        // matches but ["u1", 5] does not.
                        bool match = false;
                        foreach( var input in list )
                        {
                            var url = input as string;
                            if( null != url )
                            {
                                if( source.SourceURL.Equals( url, StringComparison.OrdinalIgnoreCase ) )
                                    match = true;

                                continue;
                            }

                            var block = input as IDictionary<string, object>;
                            if( null != block )
                            {
                                if( source.SourceURL.Equals( ( string )block[ "url" ], StringComparison.OrdinalIgnoreCase ) )
                                {
                                    // A type mismatch skips only this entry and leaves match as it
                                    // was.
                                    if( block.ContainsKey( "type" ) )
                                        if( DataObjectResolver.MapNameWithType( ( string )block[ "type" ] ) != source.GetType() )
                                            continue;

                                    match = true;
                                }

                                continue;
                            }

                            match = false;
                        }

                        if( match )
                        {
                            // In this pass the whole source is written directly; "config" blocks
                            // are not applied.
                            source.WriteTo( writer, environment );
                            applied = true;
                        }
                    }
                }
            }


            if( !applied )
            {
                foreach( var source in _configurationSources )
                {
                    if( !source.BasePath.Equals( _basePath, StringComparison.OrdinalIgnoreCase ) )
                        continue;

                    // Reached for instructions that are not a list, and for lists where nothing
                    // matched. A list is neither a string nor a map, so nothing more is written
                    // for it.
                    var url = instructions as string;
                    if( null != url == true )
                    {
                        if( source.SourceURL.Equals( url, StringComparison.OrdinalIgnoreCase ) )
                        {
                            source.WriteTo( writer, environment );
                            applied = true;
                        }

                        continue;
                    }

                    var map = instructions as IDictionary<string, object>;
                    if( null != map )
                    {
                        if( source.SourceURL.Equals( ( string )map[ "url" ], StringComparison.OrdinalIgnoreCase ) )
                        {
                            if( map.ContainsKey( "type" ) )
                                if( DataObjectResolver.MapNameWithType( ( string )map[ "type" ] ) != source.GetType() )
                                    continue;

                            if( map.ContainsKey( "config" ) )
                            {
                                var root = new InMemoryConfiguration();
                                var write = RawDataStructure.Create( root );

                                var content = map[ "config" ];

                                source.WriteTo( write, environment );
                                root.Update( ( IDictionary<string, object> )content, false );
                                root.WriteTo( writer, environment );
                            }

                            continue;
                        }
                    }
                }
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void ApplyExternalMap( IConfigurationWriter writer, IConfigurationEnvironment environment, IDictionary<string, object> map )
        {
            ProcessKeyPrefix process;
            // The handler is chosen by the prefix of the map's first key, so the remaining keys go
            // to the same handler.
            string keyPrefix = ConfigurationProviderCollection.ExtractKeyPrefix( map.Keys.First() );

            if( _prefixes.TryGetValue( keyPrefix, out process ) )
            {
                // A handler that returns Completed has written the map itself. Ignored, or any
                // other status, falls through to the plain copy below.
                switch( process( keyPrefix, map, writer, environment ) )
                {
                    // Key:Value was fully processed.
                    case KeyPrefixProcessStatus.Completed:
                        return;

                    default: case KeyPrefixProcessStatus.Ignored:
                        break;
                }
            }

            // No prefixes were present write the map as is...
            foreach( var item in map )
            {
                writer.WriteObject( item.Key, item.Value );
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void ApplyExternalList( IConfigurationWriter writer, IConfigurationEnvironment environment, IEnumerable<object> list )
        {
            ProcessKeyPrefix process;
            // Uses the first non-empty map whose first key is not restricted. Otherwise the first
            // element's ToString supplies the prefix, which needs a non-empty list; both callers
            // check this first.
            var firstMap = list.OfType<IDictionary<string, object>>().FirstOrDefault( m => m.Count > 0 && !ConfigurationProviderCollection.IsKeyPrefixRestricted( m.Keys.First() ) );
            string keyPrefix = ConfigurationProviderCollection.ExtractKeyPrefix( null != firstMap ? firstMap.Keys.First() : list.ElementAt( 0 ).ToString() );

            if( _prefixes.TryGetValue( keyPrefix, out process ) )
            {
                // Same contract as in ApplyExternalMap: only Completed stops the list from being
                // written unchanged.
                switch( process( keyPrefix, list, writer, environment ) )
                {
                    // Key:Value was fully processed.
                    case KeyPrefixProcessStatus.Completed:
                        return;

                    default:
                    case KeyPrefixProcessStatus.Ignored:
                        break;
                }
            }

            // No prefixes were present write the map as is...
            writer.WriteObject( list );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void Unlock()
        {
            // Releases the prefix token for this instance, so a later Update can proceed.
            _prefixLock.Unlock( this );
        }

        #endregion
    }
}
