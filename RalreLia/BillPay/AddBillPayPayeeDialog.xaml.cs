// The add-payee dialog (missing from the first commit; Bill Pay's "+" opens it): the payee is added on the server, then the dialog closes with the form returned.
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace RalreLia.BillPay
{
    public class AddPayeeEventArgs : EventArgs
    {
        public bool ReturnedForm { get; set; }
        public AddBillPayPayeeDialog Popup { get; set; }
    }

    public partial class AddBillPayPayeeDialog : PopupPage
    {
        public event EventHandler<AddPayeeEventArgs> Accepted;

        public AddBillPayPayeeDialog()
        {
            InitializeComponent();
        }

        public string PayeeName => PayeeNameEntry.Text?.Trim();

        void Add_Clicked(object sender, EventArgs e)
        {
            var payee = new PayeeAddRequest { Name = PayeeName, Nickname = NicknameEntry.Text, AccountNumber = AccountNumberEntry.Text?.Trim() };
            new BillPayClient(this).AddPayee(payee, async (m, r) =>
            {
                await Navigation.PopPopupAsync();
                Accepted?.Invoke(this, new AddPayeeEventArgs { ReturnedForm = true, Popup = this });
            });
        }

        async void Cancel_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopPopupAsync();
            Accepted?.Invoke(this, new AddPayeeEventArgs { ReturnedForm = false, Popup = this });
        }
    }
}
