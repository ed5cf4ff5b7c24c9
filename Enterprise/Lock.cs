namespace Enterprise
{
    /// <summary>
    /// Lock
    /// </summary>
    public static class Lock
    {
        #region Fields
        #endregion

        #region Methods

        /// <summary>
        /// Exits the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static void Exit(object obj)
        {
        }

        /// <summary>
        /// Pulses the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static void Pulse(object obj)
        {
        }

        /// <summary>
        /// Pulses all.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static void PulseAll(object obj)
        {
        }
        #endregion
    }
}
