/*
 * Shows the detail screen for one bill payment and offers to cancel it. The constructor builds a
 * titled page wrapper, fills its body from the selected payment and wires its back and footer
 * buttons. Tapping the footer shows a confirmation popup, and accepting that popup runs LoadData.
 * Going back raises PaymentCanceled with null event args before popping the page. ProcessCancel
 * checks connectivity, shows a confirmation popup and records an analytics event with a serialized
 * request.
 */
using System;
using System.Collections.Generic;

using RalreLia.AccountDetailsNew.History;


using Bank.Online.Accounts;
using Bank.Online.Payments;
using RalreLia.Controls;
using RalreLia.Helpers;
using RalreLia.Resources.Controls;
using RalreLia.Services;

using Xamarin.Forms;
using RalreLia.Controls.History;
using RalreLia.Utilities;
using Rg.Plugins.Popup.Extensions;

namespace RalreLia.BillPay
{
    public class BillPayDetailPage : ContentPage
    {
        public event CancelBillPayDelegate PaymentCanceled;

        protected virtual void OnPaymentCanceled(CancelBillPayEventArgs e)
        {
            // The delegate is copied to a local first, so a subscriber that detaches between the
            // null check and the call cannot cause a NullReferenceException.
            CancelBillPayDelegate handler = PaymentCanceled;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public BillPayDetailPage(BillPaymentsModel selected)
        {
            var page = new SytadorPage("Transaction Detail", Color.White, Color.Black);
            page.HideNavigationBar();
            page.SytadorTitleBarView.BackButton.IsVisible = true;
            page.SytadorTitleBarView.BackButton.Clicked += BackButton_Clicked;
            // The page body is built from the payment passed to the constructor; this page keeps
            // no other copy of the payment's fields.
            page.MainContent.Content = BillPayDetailContent.CreateWithPaymentInformation(selected);
            page.FooterButton.Clicked += async(o, e) =>
            {
                string message = "Are you sure you would like to cancel this payment?" + "\r\n" + "\r\n";

                // The cast to DateTime below depends on this check, because casting a null
                // nullable date throws InvalidOperationException. Without a deliver-by date, the
                // message shows no amount or date.
                if (selected.DeliverByDate != null)
                {
                    message += "Amount: " + AmountFormatter.Format(selected.Amount) + "\r\n" +
                        "Deliver by: " + ((DateTime)selected.DeliverByDate).ToString("MM/dd/yyyy") + "\r\n" + "\r\n";

                }

                var d = new BillPayCancelDialogPage(message, selected );
                await Navigation.PushPopupAsync(d);
                // Each footer tap creates a new dialog and subscribes to it only after the push
                // has finished, so handlers do not pile up on one dialog instance.
                d.Accepted += Dialog_Accepted;


            };
            Content = page;
        }

        protected override void OnAppearing()
        {

            base.OnAppearing();
            Analytics.Instance.Track("Bill Pay History Detail");


        }

        private void LoadData()
        {
        }



        private void ProcessCancel()
        {
            // With no connection the method shows the network error and returns, so neither the
            // success popup nor the analytics event happens.
            if (!NetUtilities.IsConnected())
            {
                var popups = new SytadorOkDialogPage("Network Error", "Cannot connect. Check your connection and try again.");
                Navigation.PushPopupAsync(popups, true);
                return;
            }

            var message = "All right. We've cancelled your payment.";

            var deselect = new SytadorDialogPage();

            deselect.HideNavigationBar();

            deselect.MainContent.Content = new StackLayout()
            {
                Padding = 0,
                Spacing = 0,
                Margin = new Thickness(0, 0, ScaleHelper.GetScaleSize(2), 0),
                VerticalOptions = LayoutOptions.StartAndExpand,
                Children = {
                    new StackLayout()
                    {
                        Padding = new Thickness(ScaleHelper.VGP1, ScaleHelper.GetScaleSize(20), ScaleHelper.VGP1, ScaleHelper.GetScaleSize(20)),
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        Children = {
                            new SytadorLabel {
                                Text = message,
                                TextColor = Color.Black
                            }
                        }
                    }
                }
            };

            Navigation.PushPopupAsync(deselect, true);

            // Newtonsoft turns the request into a JSON string so it can be passed as a plain
            // string value in the analytics properties.
            var payload2 = Newtonsoft.Json.JsonConvert.SerializeObject(new Bank.Online.Payments.PaymentRequest()
            {
                PaymentID = 1,
            });

            Analytics.Instance.Track("Cancel Bill Pay", new Dictionary<string, string>
            {
                {  "Canceled", payload2 }
            });
        }

        private void Dialog_Accepted(object o, SytadorDialogEventArgs e)
        {
            LoadData();
        }

        private void BackButton_Clicked(object sender, EventArgs e)
        {
            // Subscribers get null event args here, so any handler must not read properties from e
            // without checking it first.
            OnPaymentCanceled(null);
            // The pop is started with animation but not awaited, so this handler returns before
            // navigation finishes.
            this.Navigation.PopAsync(true);
        }
    }
}
