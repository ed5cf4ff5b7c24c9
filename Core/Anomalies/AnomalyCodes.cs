/*
 * String codes for classifying anomalies, grouped as validation, exception and processing codes.
 * Each code's text is its field name through nameof, so NotFound holds "NotFound".
 */
namespace Core.Anomalies
{
    /// <summary>
    /// These are static readonly fields rather than const, so referencing assemblies read the value
    /// at run time instead of copying it in at build time.
    /// </summary>
    public static class AnomalyCodes
    {
        #region Fields

        #region Validation

        /// <summary>
        /// Renaming any field here also changes the string it carries, since nameof supplies the
        /// text.
        /// </summary>
        public static readonly string InvalidRequest = nameof(InvalidRequest);
        public static readonly string NotFound = nameof(NotFound);
        public static readonly string AuthenticationRequired = nameof(AuthenticationRequired);
        public static readonly string AccessDenied = nameof(AccessDenied);
        public static readonly string Conflict = nameof(Conflict);
        public static readonly string Gone = nameof(Gone);
        public static readonly string TooLarge = nameof(TooLarge);
        public static readonly string Required = nameof(Required);

        #endregion

        #region Exceptions

        public static readonly string UnhandledException = nameof(UnhandledException);

        #endregion

        #region Processing

        public static readonly string NotImplemented = nameof(NotImplemented);
        public static readonly string Unavailable = nameof(Unavailable);
        public static readonly string Maintenance = nameof(Maintenance);
        public static readonly string NotSupported = nameof(NotSupported);
        public static readonly string Timeout = nameof(Timeout);

        #endregion

        #endregion
    }
}
