namespace Foundation.Discovery
{
    /// <summary>
    /// Defines where instance creation should take place.
    /// </summary>
    public enum DependencyInstancing
    {
        /// <summary>
        /// Create a new instance from every injection call.
        /// </summary>
        PerCall,

        /// <summary>
        /// Create a new instance for carried through the entire context of injection.
        /// </summary>
        PerContext,

        /// <summary>
        /// Share the instance with all derived services.
        /// </summary>
        PerService
    }
}
