// The transfer's verification (the first commit's TransferVerifyModalPage is another program's): the details to check, then the submitted transfer with Add Another Transfer and Done, as that page has.
using System;
using System.Collections.Generic;
using System.Linq;
using Bank.Online.Transfer;
using RalreLia.Transfers;
using Xamarin.Forms;

namespace RalreLia.Views.Transfers
{
    public partial class TransferVerifyPage : ContentPage
    {
        readonly TransferSetupRequest transfer;

        public TransferVerifyPage(TransferSetupRequest transfer, IEnumerable<(string Label, string Value)> details)
        {
            InitializeComponent();
            this.transfer = transfer;
            foreach (var (label, value) in details.Where(d => !string.IsNullOrEmpty(d.Value)))
                Details.Children.Add(new Label { Text = label + ": " + value });
        }

        async void Submit_Clicked(object sender, EventArgs e) => await new TransferClient(this).SetTransfer(transfer, true, (m, r) =>
        {
            Heading.Text = r.Occurrence != null ? "Your transfer is complete." : "Your transfer is scheduled.";
            SubmitButton.IsVisible = EditButton.IsVisible = false;
            AnotherButton.IsVisible = DoneButton.IsVisible = true;
        });

        async void Edit_Clicked(object sender, EventArgs e) => await Navigation.PopAsync();

        // Back to the transfers list, past the form.
        async void Done_Clicked(object sender, EventArgs e)
        {
            var stack = Navigation.NavigationStack;
            if (stack.Count > 1 && stack[stack.Count - 2] is TransferFormPage form) Navigation.RemovePage(form);
            await Navigation.PopAsync();
        }
    }
}
