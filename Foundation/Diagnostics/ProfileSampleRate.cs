namespace Foundation.Diagnostics
{
    /// <summary>
    /// Enum representing sample rates.
    /// </summary>
    public enum ProfileSampleRate
    {
        /// <summary>
        /// Gets a seconds based rate.
        /// </summary>
        Seconds,

        /// <summary>
        /// Gets a minutes based rate.
        /// </summary>
        Minutes
    }
}
