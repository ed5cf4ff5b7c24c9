/*
 * Loads provider content from a file and leaves the format to derived classes through
 * ParseContent; a "file" data object defaults to JsonFileConfiguration. WriteTo and Invalidate
 * first call ReadConfiguration. It parses the file when it has not been loaded yet, or, with
 * reload on change enabled, when DidDocumentChange reports a change, and stores the result through
 * Update. With reload on change, a FileMonitor on the file's directory calls Invalidate, which
 * re-reads the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Foundation.Log;
using Foundation.IO.FileSystem;
using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Configuration
{
    [ DataObject( "file", DefaultType = typeof( JsonFileConfiguration ) ) ]
    public abstract partial class PhysicalFileConfiguration : InMemoryConfiguration
    {
        #region Private 

        private string _location;
        private bool _fileLoaded;
        private bool _reloadOnChange;
        private FileMonitor _monitor;
        private string _monitorPath;

        #endregion

        #region Parsing

        /// <summary>
        /// Reads the content.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>IDictionary&lt;System.String, System.Object&gt;.</returns>
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected abstract object ParseContent( Stream file );

        #endregion

        #region IRestrictedProvider Members

        /// <summary>
        /// Sets the location of the configuration file.
        /// </summary>
        /// <value>The file location.</value>
        [ DataProperty( "file" ) ]
        public virtual string FileLocation
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                // Only a changed path clears _fileLoaded, so setting the same location again does
                // not force a re-read.
                if( _location != value )
                {
                    _location = value;

                    _fileLoaded = false;
                }
            }
        }

        [ DataProperty( "reload_on_change" ) ]
        public virtual bool ReloadOnChange
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                _reloadOnChange = value;
            }
        }

        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        public override void Invalidate()
        {
            // ReadConfiguration does not use its environment argument, so null is passed.
            ReadConfiguration( null );

            base.Invalidate();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void WriteTo( IConfigurationWriter writer, IConfigurationEnvironment environment )
        {
            ReadConfiguration( environment );

            base.WriteTo( writer, environment );
        }

        /// <summary>
        /// Reads the configuration file.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void ReadConfiguration( IConfigurationEnvironment environment )
        {
            // Once loaded, the file is read again only when reload on change is enabled and
            // DidDocumentChange returns true.
            if( _fileLoaded && ( !_reloadOnChange || !DidDocumentChange( _location ) ) )
                return;

            // A missing file leaves the existing content and _fileLoaded unchanged, and no monitor
            // is set up.
            if( !File.Exists( _location ) )
                return;

            try
            {
                using( var content = File.Open( _location, FileMode.Open, FileAccess.Read ) )
                {
                    var value = ParseContent( content );

                    var map = value as IDictionary<string, object>;
                    if( map != null )
                    {
                        // Passing true releases the prefix token after the swap.
                        Update( map, true );
                    }

                    else
                    {
                        // Any result that is not a map is cast to IEnumerable<object>; the
                        // InvalidCastException from any other type is caught below.
                        Update( ( IEnumerable<object> )value, true );
                    }

                    _fileLoaded = true;
                }              
            }
            catch( Exception e )
            {
                // Parse and read failures are logged and swallowed. _fileLoaded keeps its value,
                // so a failed first load is tried again on the next call.
                StaticLog.RecordException( e );
            }

            if( _reloadOnChange )
                SetupFileMonitor();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void SetupFileMonitor()
        {
            var f         = new FileInfo( _location );
            var path      = f.DirectoryName;
            // A monitor that already watches the same directory is kept; a different directory
            // replaces the field with a new monitor.
            if( _monitor != null && _monitorPath == path )
                return;
            var monitor   = new FileMonitor( t => OnFileChanged( t.Location ), path );
            _monitor      = monitor;
            _monitorPath  = path;
        }

        /// <summary>
        /// The location is not checked, so any change reported by the monitor triggers Invalidate.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void OnFileChanged( string location )
        {
            // Invalidate the configuration...
            Invalidate();
        }

        #endregion
    }
}
