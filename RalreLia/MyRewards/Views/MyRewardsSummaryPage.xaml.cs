// The My Rewards page (missing from the first commit): the account choice, the three tabs the view model builds and the selected tab's view.
using System;
using RalreLia.MyRewards.ViewModels;
using Xamarin.Forms;

namespace RalreLia.MyRewards.Views
{
    public partial class MyRewardsSummaryPage : ContentPage
    {
        MyRewardsSummaryPageViewModel vm;

        public MyRewardsSummaryPage() { InitializeComponent(); }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            vm = BindingContext as MyRewardsSummaryPageViewModel;
            if (vm != null) vm.PropertyChanged += (s, e) => Device.BeginInvokeOnMainThread(() => Show(e.PropertyName));
        }

        void Show(string property)
        {
            if (property == nameof(vm.Accounts)) AccountsBox.DataSource = vm.Accounts;
            if (property == nameof(vm.SelectedItem) && vm.Accounts != null && vm.Accounts.Contains(vm.SelectedItem)) AccountsBox.SelectedItem = vm.SelectedItem;
            if (vm.TabItems == null) return;
            if (TabHeaders.Children.Count != vm.TabItems.Count)
            {
                TabHeaders.Children.Clear();
                for (int i = 0; i < vm.TabItems.Count; i++)
                {
                    int index = i;
                    var header = new Button { Text = vm.TabItems[i].Title };
                    header.Clicked += (s, e) => vm.TabSelectionChangedCommand?.ExecuteAsync(index);
                    TabHeaders.Children.Add(header);
                }
            }
            var content = vm.SelectedTabIndex < vm.TabItems.Count ? vm.TabItems[vm.SelectedTabIndex].Content : null;
            if (TabContent.Content != content) TabContent.Content = content;
        }

        void AccountsBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e) => vm?.AccountSelectionChangedCommand?.ExecuteAsync(e);

        void AccountsList_ItemTapped(object sender, ItemTappedEventArgs e) => AccountsBox.SelectedItem = e.Item;
    }
}
