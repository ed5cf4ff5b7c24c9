// Members and types the Western Union files of other versions use that nobody declares.
namespace RalreLia.WesternUnion
{
    // The first line of the street and the primary flag that WUUserProfile.Init reads.
    public partial class Addresses
    {
        public string Line1 => street;
        public bool IsPrimary { get; set; }
    }

    // The older names the WU country/city/state selections sort by; the account row's activity count.
    public partial class Country { public string Country_Name => Name; }
    public partial class City { public string City_Name => Name; }
    public partial class States { public string State_Name => Name; }
    public partial class Accounts { public int ActivityCount { get; set; } }
}

namespace RalreLia.WesternUnion.ViewModels
{
    public abstract partial class BaseWesternUnionViewModel
    {
        protected void RaisePropertyChanged(string propertyName) => OnPropertyChanged(propertyName);
    }
}

namespace RalreLia.Helpers
{
    public static class ObservableCollectionExtensions
    {
        // Appends the items (the WU city and state selections fill their lists with it).
        public static void AddRange<T>(this System.Collections.ObjectModel.ObservableCollection<T> collection, System.Collections.Generic.IEnumerable<T> items)
        {
            foreach (var item in items) collection.Add(item);
        }
    }
}

namespace RalreLia.WesternUnion.Views
{
    public delegate void ReceiverValidationSelectedEventHandler(object sender, ReceiverValidationSelectedEventArg e);
}

namespace RalreLia.Managers
{
    // The app's stored settings: the Western Union location chosen in WUReceiveOnlinePopupPage.
    public static class SettingsManager
    {
        public static RalreLia.WesternUnion.WBankLocation WUPrimaryLocation { get; set; }
    }
}

namespace RalreLia.WesternUnion
{
    // A Western Union location row of the receive-online list.
    public class WBankLocation { }
}

namespace RalreLia.ViewModels
{
    public partial class ViewModelBase
    {
        // The pages on the app's navigation stack (WUViewModelBase reads it when navigated to).
        protected System.Collections.Generic.IReadOnlyList<Xamarin.Forms.Page> GetNavigationStack() => Xamarin.Forms.Application.Current?.MainPage?.Navigation?.NavigationStack;
    }
}
