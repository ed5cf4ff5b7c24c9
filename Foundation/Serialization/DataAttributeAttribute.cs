using System;

namespace Foundation.Serialization
{
    /// <summary>
    /// Indicates that the marked object or referenced member and all derives
    /// use the <see href="DataAttributeAttribute"/> notations object serialization.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DataAttributeAttribute : DataPropertyAttribute
    {
        #region DataAttributeAttribute() Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataAttributeAttribute"/>
        /// object.
        /// </summary>
        public DataAttributeAttribute() : base() { }
        #endregion DataAttributeAttribute() Constructors

        #region DataAttributeAttribute(String name) Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataAttributeAttribute"/>
        /// object initialized to the specified string value.
        /// </summary>
        /// <param name="name">
        /// The value to populate the string value.
        /// </param>
        public DataAttributeAttribute(String name) : base(name) { }
        #endregion DataAttributeAttribute(String name) Constructor
    }
}
