// Small shared types the core files use (popup placement, portal state, client constructor).
using System;
using Xamarin.Forms;

namespace RalreLia
{
    public enum PopupLocation { Top, Bottom, BottomLeft, Right, Center }

    // The app's portal-wide display state.
    public class PortalContext
    {
        public static PortalContext Current { get; } = new PortalContext();

        [Obsolete]
        public string HomeBackgroundImageFile { get; set; }
    }
}

namespace RalreLia.Services
{
    abstract partial class ApiClientBase
    {
        protected ApiClientBase(Page caller) : this() { Caller = caller; }
    }
}

namespace RalreLia.Helpers
{
    public static class AccountsEnum
    {
        public const string TERMS_AND_CONDITIONS = "Terms and Conditions";
    }
}

namespace RalreLia.Helpers
{
    // The latest account figures the app has seen.
    public class Metrics
    {
        public static Metrics Instance { get; } = new Metrics();

        public Bank.Online.OnlineSummaryResponse Summary { get; private set; }
        public Bank.Online.Accounts.AccountSummaryResponse AccountSummary { get; private set; }

        public void UpdateAccount(Bank.Online.OnlineSummaryResponse summary) => Summary = summary;
        public void UpdateAccount(Bank.Online.Accounts.AccountSummaryResponse summary) => AccountSummary = summary;
    }
}

namespace RalreLia
{
    // Format strings for amounts.
    public static partial class Strings
    {
        public const string Currency = "C2";
        public const string Number = "N2";
    }
}
