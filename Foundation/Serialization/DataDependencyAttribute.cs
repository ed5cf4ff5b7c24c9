using System;

namespace Foundation.Serialization
{
    /// <summary>
    /// Identifies the location of dependency object model information
    /// </summary>
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public partial class DataDependencyAttribute : Attribute, IDataDependencyAttribute
    {
        #region Fields
        private Type dependencyType;
        private String keyName;
        private String serviceName;
        private String serviceVersion;

        private Boolean isDiscoverable;
        private Boolean failover;

        private Type defaultType;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="DataDependencyAttribute"/> object.
        /// </summary>
        public DataDependencyAttribute() : base () { this.dependencyType = typeof(Object); }

        /// <summary>
        /// Initializes an instance of the <see cref="DataDependencyAttribute"/> object.
        /// </summary>
        /// <param name="name">The name of the data dependency.</param>
        public DataDependencyAttribute(String name) : base () { this.keyName = name; this.dependencyType = typeof(Object); }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the fully qualified name of the dependency type.
        /// </summary>
        public Type DependencyType { get { return this.dependencyType; } set { this.dependencyType = value; } }

        /// <summary>
        /// Gets or sets the keyname for serialization.
        /// </summary>
        public String KeyName { get { return this.keyName; } set { this.keyName = value; } }

        /// <summary>
        /// Gets or sets the name of a remote service.
        /// </summary>
        public String ServiceName { get { return this.serviceName; } set { this.serviceName = value; } }

        /// <summary>
        /// Gets or sets the version of a remote service.
        /// </summary>
        public String ServiceVersion { get { return this.serviceVersion; } set { this.serviceVersion = value; } }

        /// <summary>
        /// Gets or sets a value indicating if the dependency is discoverable.
        /// </summary>
        public Boolean IsDiscoverable { get { return this.isDiscoverable; } set { this.isDiscoverable = value; } }

        /// <summary>
        /// Gets or sets a value indicating that the dependency is explicit.
        /// </summary>
        public Boolean Failover { get { return this.failover; } set { this.failover = value; } }

        /// <summary>
        /// Gets or sets the default type to create if the dependency cannot
        /// be loaded.
        /// </summary>
        public Type DefaultType { get { return this.defaultType; } set { this.defaultType = value; } }
        #endregion Properties
    }
}
