namespace RalreLia
{
    /// <summary>
    /// Shared result flags for responses. Every flag starts false and both toast strings null;
    /// nothing here requires toast text when ShowToastMessage is true.
    /// </summary>
    public class SYMEREXResponse
    {
        /// <summary>
        /// Do we show toast?
        /// </summary>
        public bool ShowToastMessage { set; get; }

        /// <summary>
        /// Operation cancelled
        /// </summary>
        public bool OperationCancelled { set; get; }

        /// <summary>
        /// Title shown in toast
        /// </summary>
        public string ToastTitle { set; get; }

        /// <summary>
        /// Message shown in toast
        /// </summary>
        public string ToastMessage { set; get; }

        /// <summary>
        /// Data refresh required
        /// </summary>
        public bool RefreshData { set; get; }
    }
}
