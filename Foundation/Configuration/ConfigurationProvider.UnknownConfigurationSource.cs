using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [ DataObject( "unknown_configuration_source" ) ]
    internal partial class UnknownConfigurationSource : IConfigurationProvider
    {
        #region Private 

        private string _basePath;
        private readonly bool _isLocked;

        #endregion

        #region IConfiguratino Members

        /// <summary>
        /// Sets the base path.
        /// </summary>
        /// <value>The base path.</value>
        public string BasePath
        {
            get { return _basePath; }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                _basePath = value;
            }
        }

        /// <summary>
        /// Registers the <see cref="IConfigurationProvider"/>.
        /// </summary>
        /// <param name="manager">The manager.</param>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void RegisteredWith( IConfigurationManager manager )
        {
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void WriteTo( IConfigurationWriter writer, IConfigurationEnvironment environment )
        {
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="UnknownConfigurationSource"/> is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return _isLocked;
            }
        }

        #endregion
    }
}
