using System;

namespace Foundation.Serialization
{
    /// <summary>
    /// Indicates that the marked object or referenced member and all derives
    /// use the <see href="DataListAttribute"/> notations object serialization.
    /// </summary>
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DataListAttribute : DataPropertyAttribute
    {
        #region DataListAttribute() Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataListAttribute"/>
        /// object.
        /// </summary>
        public DataListAttribute() : base () { }
        #endregion DataListAttribute() Constructors

        #region DataListAttribute(String Name) Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataListAttribute"/>
        /// object initialized to the specified object name.
        /// </summary>
        /// <param name="name">
        /// The value to populate the object name.
        /// </param>
        public DataListAttribute(String name) : base(name) { }
        #endregion DataListAttribute(String name) Constructor
    }
}
