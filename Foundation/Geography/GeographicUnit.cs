namespace Foundation.Geography
{
    /// <summary>
    /// Defines an enumeration of units for calculating distances.
    /// </summary>
    public enum GeographicUnit
    {
        /// <summary>
        /// Indicates units are in miles.
        /// </summary> 
        Miles,
        /// <summary>
        /// Indicates units are in kilometers.
        /// </summary> 
        Kilometers
    }
}
