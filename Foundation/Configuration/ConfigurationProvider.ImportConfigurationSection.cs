/*
 * Describes an imported configuration section: it holds a manager, a base path and an import path,
 * and it answers path lookups by handing them to an inner section. The class is serialized as a
 * "reference" data object, with BasePath and ImportPath mapped to the "base_path" and
 * "import_path" keys. While no inner section is present, every lookup returns the caller's default
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [ DataObject( "reference" ) ]
    public partial class ImportConfigurationSection : IConfigurationSection, IConfigurationProvider
    {
        #region Private 

        private IConfigurationManager _manager;
        private string _basePath;
        private string _importPath;
        private bool _isLocked;
        /// <summary>
        /// Target of the indexer; while this is null, lookups fall back to defaultValue.
        /// </summary>
        private IConfigurationSection _section;

        private bool _imported;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportConfigurationSection"/> class.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public ImportConfigurationSection()
        {
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public ImportConfigurationSection( string path )
        {
        }

        #endregion

        #region IConfiguratino Members

        /// <summary>
        /// Sets the configuration manager.
        /// </summary>
        /// <value>The manager.</value>
        public IConfigurationManager Manager
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                // A null manager is rejected with an ArgumentNullException that names "manager".
                // The property has no getter, so the value can only be read inside the class.
                if( null == value )
                    throw new ArgumentNullException( "manager" );

                _manager = value;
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

        [DataProperty( "import_path" )]
        public string ImportPath
        {
            // ImportPath has only a setter, so serialization can fill it but callers cannot read
            // it back.
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                _importPath = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ImportConfigurationSection"/> is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return _isLocked;
            }
            // The setter is private, so only code inside the class can change the lock flag.
            [MethodImpl( MethodImplOptions.NoInlining )]
            private set
            {
                _isLocked = value;
            }
        }

        /// <summary>
        /// Registers the <see cref="IConfigurationProvider"/>.
        /// </summary>
        /// <param name="manager">The manager.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void RegisteredWith( IConfigurationManager manager )
        {
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void WriteTo( IConfigurationWriter writer, IConfigurationEnvironment environment )
        {
        }

        #endregion

        #region IConfigurationSection Members

        public bool IsReadOnly
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get;
        }

        public ConfigurationSectionType SectionType
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get;
        }

        public System.Type ValueType
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void MakeReadOnly()
        {
        }

        public object this[ string path, int startIndex = 0, object defaultValue = null ]
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                // Passes path, startIndex and defaultValue through unchanged. With no inner
                // section, this["a/b", 0, 5] returns 5; with one, the inner section decides the
                // result.
                return null != _section
                    ? _section[ path, startIndex, defaultValue ]
                    : defaultValue;
            }
        }

        #endregion
    }
}
