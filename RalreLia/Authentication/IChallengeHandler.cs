using System.Runtime.CompilerServices;

namespace RalreLia.Authentication
{
    /// <summary>
    /// Each implementation picks its own successor, so the order of challenges is set by the
    /// implementations, not by this interface.
    /// </summary>
    public interface IChallengeHandler
    {
	    /// Sets the next handler in the chain of challenges for this particluar user. Each
        /// handler class contains a NextHandler method and a List of subclasses to provide specificity
        /// for each challenge.  See IdentifyUserChallengeHandler for an example.
        /// <returns>Returns the next handler in the chain for this user</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IChallengeHandler NextHandler();
    }
}
