using System.Runtime.CompilerServices;

namespace RalreLia
{
    /// <summary>
    /// Device-specific queries and actions used by shared code, where both store review methods
    /// take the package or app id.
    /// </summary>
    public interface PlatformSpecificInterface
    {
        /// <summary>
        /// The build date comes back as a string whose format the implementation decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetBuildDate();

        /// <summary>
        /// The OS version is a single integer, so callers compare it numerically.
        /// </summary>
        int OSVersion { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The address is returned as a string, so callers parse it if needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetIPAddress();

        /// <summary>
        /// Gets a value to determine if the device has a dialer activation bug for this
        /// set of Samsung phones.
        ///
        /// Samsung Galaxy S9 and S9+
        /// Samsumg Galaxy S9 Edge
        /// Samsunt Galaxy S10 and S10+
        /// Samsumg Galaxy S10e
        /// </summary>
        /// <returns><c>true</c>, if dialer bug was ised, <c>false</c> otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsDialerBug();


		/// <summary>
		/// Get rating to get feedback from users
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void GetUserRatings();

	    /// <summary>
	    /// Open Store Review Page for the App
	    /// </summary>
		/// <param name="appId">App Pacakge Id/App Id</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    void OpenStoreReviewPage(string appId);
		
		/// <summary>
		/// Open Store Review Page for the App
		/// </summary>
		/// <param name="appId">App Pacakge Id/App Id</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void OpenAppStoreReviewPage(string appId);
	}
}
