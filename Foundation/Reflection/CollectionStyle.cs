namespace Foundation.Reflection
{
    /// <summary>
    /// Defines an enumeration of styles.
    /// </summary>
    public enum CollectionStyle
    {
        /// <summary>
        /// Indicates an unknown style.
        /// </summary>
        None,
        /// <summary>
        /// Indicates an array instance.
        /// </summary>
        Array,
        /// <summary>
        /// Indicates a list instance.
        /// </summary>
        List,
        /// <summary>
        /// Indicates a generic list instance.
        /// </summary>
        GenericList,
        /// <summary>
        /// Indicates a dictionary instance.
        /// </summary>
        Dictionary,
        /// <summary>
        /// Indicates a generic dictionary instance.
        /// </summary>
        GenericDictionary,
        /// <summary>
        /// Indicates a generic set container.
        /// </summary>
        GenericSet,
        /// <summary>
        /// Indicates a generic collection container.
        /// </summary>
        GenericCollection
    }
}
