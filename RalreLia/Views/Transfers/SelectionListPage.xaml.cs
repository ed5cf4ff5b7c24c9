// The choice a selection row opens (the first commit's account and frequency pickers are another program's): one row a choice; a tap chooses it and goes back.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace RalreLia.Views.Transfers
{
    public partial class SelectionListPage : ContentPage
    {
        readonly Action<object> chosen;

        public SelectionListPage(string title, IEnumerable<(string Text, string Detail, object Value)> choices, Action<object> chosen)
        {
            InitializeComponent();
            Title = title;
            this.chosen = chosen;
            Choices.ItemTemplate = new DataTemplate(() =>
            {
                var cell = new TextCell();
                cell.BindingContextChanged += (s, e) => { if (cell.BindingContext is Choice c) { cell.Text = c.Text; cell.Detail = c.Detail; } };
                return cell;
            });
            Choices.ItemsSource = choices.Select(c => new Choice { Text = c.Text, Detail = c.Detail, Value = c.Value }).ToList();
        }

        async void Choices_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PopAsync();
            chosen(((Choice)e.Item).Value);
        }

        class Choice
        {
            public string Text, Detail;
            public object Value;
        }
    }
}
