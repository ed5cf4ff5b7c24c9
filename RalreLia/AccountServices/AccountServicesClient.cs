using System.Runtime.CompilerServices;
using Core.Consumer.Security;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.AccountServices
{
    internal partial class AccountServicesClient : ApiClientBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountServicesClient(Page caller = null)
        {

        }
    }

    /// <summary>
    /// Client object that has been prepared to handle calls into the API Portfolio, specifically working with user profile services.
    /// </summary>
    internal partial class UserProfileClient : ApiClientBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserProfileClient(Page caller = null)
        {

        }
    }

    /// <summary>
    /// Client object that has been prepared to handle calls into the API Portfolio, specifically working with Account Rewards services.
    /// </summary>
    internal partial class AccountRewardsClient : ApiClientBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountRewardsClient(Page caller = null)
        {

        }
    }
}
