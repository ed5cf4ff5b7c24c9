namespace Foundation.Data
{
    /// <summary>
    /// Statement defining flow of execution based on data iteration.
    /// </summary>
    public enum DataIterationStatement
    {
        /// <summary>
        /// The standard statement, do nothing dictating no control flow.
        /// </summary>
        Continue = 0,

        /// <summary>
        /// Used to break out of a data reader early.
        /// </summary>
        Break = 1,

        /// <summary>
        /// Used to break out of a resultset early.
        /// </summary>
        BreakResultSet = 2,

        BreakLoop = Break,

        SkipIteration = 3
    }
}
