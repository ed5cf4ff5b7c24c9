using System;

namespace Foundation.Serialization
{
    /// <summary>
    /// Represents an attribute that encapsulates members for an object property
    /// notation.
    /// </summary>
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public partial class DataPropertyAttribute : Attribute, IDataPropertyAttribute
    {
        #region Fields
        private String name;
        private DataPrimitiveType primitiveType;
        private String format;
        private Int32 order;
        private Boolean isRequired;
        private Int32 maximumDepth;
        private Int64 maximumSize;
        private EmitValue emitNull;
        private EmitValue emitDefaultValue;
        private DataAccessMode access;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="DataPropertyAttribute"/> object.
        /// </summary>
        public DataPropertyAttribute() : base () { this.name = String.Empty; }

        /// <summary>
        /// Initializes an instance of the <see cref="DataPropertyAttribute"/> object.
        /// </summary>
        /// <param name="name">The name of the data property.</param>
        public DataPropertyAttribute(String name) : base() { this.name = name; }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the object storage name.
        /// </summary>
        public String Name { get { return this.name; } set { this.name = value; } }

        /// <summary>
        /// Gets or sets the <see cref="DataPrimitiveType"/>.
        /// </summary>
        public DataPrimitiveType PrimitiveType { get { return this.primitiveType; } set { this.primitiveType = value; } }

        /// <summary>
        /// Gets or sets the <see cref="String"/> format to use.
        /// </summary>
        public String Format { get { return this.format; } set { this.format = value; } }

        /// <summary>
        /// Gets or sets the sort order precedence.
        /// </summary>
        public Int32 Order { get { return this.order; } set { this.order = value; } }

        /// <summary>
        /// Gets or sets a value indicating that the value can not be null.
        /// </summary>
        public Boolean IsRequired { get { return this.isRequired; } set { this.isRequired = value; } }

        /// <summary>
        /// Gets or sets the maximum depth of hierarchical data to persist.
        /// </summary>
        public Int32 MaximumDepth { get { return this.maximumDepth; } set { this.maximumDepth = value; } }

        /// <summary>
        /// Gets or sets the maximum byte length of the object.
        /// </summary>
        public Int64 MaximumSize { get { return this.maximumSize; } set { this.maximumSize = value; } }

        /// <summary>
        /// Gets or sets the <see cref="EmitValue"/> argument that indicates
        /// to omit empty null values from a notation.
        /// </summary>
        public EmitValue EmitNull { get { return this.emitNull; } set { this.emitNull = value; } }

        /// <summary>
        /// Gets or sets the <see cref="EmitValue"/> argument that indicates
        /// to omit default values from a notation.
        /// </summary>
        public EmitValue EmitDefaultValue { get { return this.emitDefaultValue; } set { this.emitDefaultValue = value; } }

        /// <summary>
        /// Gets or sets the <see cref="DataAccessMode"/> to use.
        /// </summary>
        public DataAccessMode Access { get { return this.access; } set { this.access = value; } }
        #endregion Properties
    }
}
