/*
 * Drives the terms page. Selecting a TermsItem opens the PDF viewer, using the item's Name as the
 * title and its Url as the document name. The list selection is then cleared and an analytics
 * event is recorded. InitVm hands over the page's ListView, which the command needs for clearing
 * the selection; on Android, InitVm also clears the selection whenever an item is picked.
 * Initialize only records the page view.
 */
namespace RalreLia.ViewModels
{
    using System.Collections.Generic;

    using Prism.Navigation;
    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Forms;

    using global::Core;
    using RalreLia.Helpers;


    public class TermsPageViewModel : ViewModelBase
    {
        private readonly AsyncCommand<SelectedItemChangedEventArgs> termsSelectCommand;
        
        List<TermsItem> termsList;

        private ListView termsListView;

        public AsyncCommand<SelectedItemChangedEventArgs> TermsSelectCommand { get => termsSelectCommand; }

        /// <summary>
        /// The setter assigns the field without raising a property-change notification.
        /// </summary>
        public List<TermsItem> TermsList
        {
            get { return termsList; }
            set
            {
                termsList = value;
            }

        }

        public TermsPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            termsSelectCommand = new AsyncCommand<SelectedItemChangedEventArgs>(async (obj) =>
            {
                // A null SelectedItem, as raised when a selection is cleared, skips navigation,
                // clearing and tracking, so resetting the selection does not loop.
                bool parameter = obj.SelectedItem is null;
                if (!parameter)
                {
                    await NavigationService.NavigateAsync(Constants.NavigationPdfViewerPage, new NavigationParameters()
                {
                    { Constants.NavigationPdfDocTitle, ((TermsItem)obj.SelectedItem).Name },
                    { Constants.NavigationPdfDocName, ((TermsItem)obj.SelectedItem).Url },

                });

                    // Clear selection
                    if (termsListView != null)
                    {
                        termsListView.SelectedItem = null;
                    }

                    TealiumHelper.TrackEvent("Terms and Condition", new Dictionary<string, string>
                    {
                        { Constants.TealiumEvent, "Terms and Condition - Menu - Terms and Condition"},
                        { Constants.TealiumScreenName, "LV - Banking - Menu - Terms and Condition"},
                        { Constants.TealiumScreenPath, "LV/Banking/Menu/Terms and Condition/Terms and Condition"},
                        { Constants.TealiumScreenType, "Banking" },
                        { Constants.TealiumAction, "Menu" },
                        { Constants.TealiumErrorFlag, "false" },
                        { Constants.TealiumSuccessFlag, "true" }
                    });
                };
            });
        }

        public void InitVm(ListView _listView)
        {
            bool parameter = _listView != null;
            // The reference is stored even when null, which leaves the selection-clearing step in
            // the command disabled.
            termsListView = _listView;
            if (Device.RuntimePlatform == Device.Android && parameter)
            {
                // The lambda is never detached, and each call to InitVm adds another handler to
                // the same ListView.
                _listView.ItemSelected += ((_s, _e) =>
                {
                    // The sender is checked as a ListView before use; any other sender is ignored.
                    if (!(_s is ListView view))
                    {
                        return;
                    }

                    view.SelectedItem = null;
                });
            }
        }
        public override void Initialize(INavigationParameters parameters)
        {
            try
            {
                TealiumHelper.TrackView("Terms And Condition", new System.Collections.Generic.Dictionary<string, string>
                {
                    { Constants.TealiumEvent, "Terms and Condition" },
                    { Constants.TealiumScreenName, "LV - Banking - Menu - Terms and Condition" },
                    { Constants.TealiumScreenPath, "LV/Banking/Menu/Terms and Condition" },
                    { Constants.TealiumScreenType, "Banking" },
                    { Constants.TealiumErrorFlag, "false" },
                    { Constants.TealiumSuccessFlag, "true" }
                });
            }
            catch (System.Exception ex)
            {
                base.HandleException(ex);
            }

        }
    }
}
