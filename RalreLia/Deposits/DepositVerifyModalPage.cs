/*
 * Runs the confirm step of a check deposit: on Next it may fetch a deposit profile, show its limit
 * text in a Continue/Cancel dialog, and on Continue submit a copy of the incoming request. It then
 * shows a progress view, sends a follow-up request by deposit ID, and switches the layout to a
 * confirmation state. HasCheckbox is fixed in the constructor from the selected account type and
 * decides both which control is visible and whether the profile step can be skipped. Each popup's
 * task is handed to NextButton so the button stays blocked while a dialog is open. After the modal
 * is popped, other pages are told the deposit finished via the MessagingCenter message
 * "CheckComplete".
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using Bank.Online.Deposits;
using RalreLia.Controls;
using RalreLia.Services;
using RalreLia.Resources.StringResources;
using RalreLia.Resources.Styles;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Services.Animation;
using RalreLia.Services.Animation.Enums;
using Syncfusion.ListView.XForms;
using Rg.Plugins.Popup.Extensions;

namespace RalreLia.Deposits
{
    public partial class DepositsVerifyModalPage : ContentPage, IApiGeneralError<DepositResponse>
    {
        /// <summary>
        /// Request from the previous page; only its amount, account number, selected account and
        /// check number are carried into the submitted request.
        /// </summary>
        private DepositRequest deposit;

        private Page parent
        {
            set;
            get;
        }

        public DepositsVerifyModalPage(DepositRequest deposit, DepositsModalPage parent)
        {
            this.parent = parent;
            this.deposit = deposit;
            // Credit-card accounts get no checkbox and go straight to the profile call on Next;
            // every other account shows the checkbox.
            if (deposit.SelectedAccount.IsCreditCard == true)
            {
                HasCheckbox = false;
            }
            else
            {
                HasCheckbox = true;
            }

            // The handlers are attached after InitializeComponent because Toolbar and NextButton
            // only exist once the XAML has been loaded.
            InitializeComponent();
            Toolbar.Clicked += Toolbar_Clicked;
            NextButton.BlockingClicked += Submit_Clicked;
            Init();
        }

        private void Init()
        {

            SetTexts();

            // The list view starts empty, and NotifyDataSourceChanged makes it redraw from the new
            // source.
            ToAcctSelectListView.DataSource = new List<AccountVerify>();
            ToAcctSelectListView.NotifyDataSourceChanged();

            NavigationPage.SetHasNavigationBar(this, false);

            // The checkbox and the green frame are mutually exclusive, mirroring HasCheckbox.
            if (HasCheckbox == true)
            {
                ZOSWCheckbox.IsVisible = true;
                GreenFrame.IsVisible = false;
            }
            else
            {
                ZOSWCheckbox.IsVisible = false;
                GreenFrame.IsVisible = true;
            }

        }

        private void Toolbar_Clicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }


        private void SendCompleteMessage()
        {
            var dialog = new SytadorDialog(Labels.CheckComplete, "", Labels.OK, "", false);
            dialog.OnActionLeftAsync += async (o, ex) =>
            {
                // The dismiss task keeps NextButton blocked until the popup closes, and the
                // message is sent only after the modal has been popped.
                NextButton.TaskToBlockUntilCompleted = dialog.DismissPopupTask();
                await Navigation.PopModalAsync();
                MessagingCenter.Send<DepositsVerifyModalPage>(this, "CheckComplete");
            };
            // Handing the popup task to NextButton stops a second tap from starting another flow
            // while the dialog is open.
            NextButton.TaskToBlockUntilCompleted = dialog.PopupTask();

        }

        private async void Submit_Clicked(object sender, EventArgs e)
        {
            if (HasCheckbox == true)
            {
                // SelectedValues is compared with the string "true"; any other value, null
                // included, skips the profile call and shows only the completion dialog.
                if (ZOSWCheckbox.SelectedValues == "true")
                {
                    await API.GetAsync<DepositProfileResponse>(new DepositProfileRequest(), URIBuilder.GetBaseUri(), GetDepositProfile); // Call the endpoint
                }
                else
                {
                    SendCompleteMessage();
                }
            }
            else
            {
                await API.GetAsync<DepositProfileResponse>(new DepositProfileRequest(), URIBuilder.GetBaseUri(), GetDepositProfile); // Call the endpoint
            }
        }

        /// <summary>
        /// Callback for the profile request; a null response leaves the page unchanged with no
        /// dialog.
        /// </summary>
        private void GetDepositProfile(Api<DepositProfileResponse> message, DepositProfileResponse response)
        {
            if (response != null)
            {
                var dialog = new SytadorDialog(Labels.DepositAst, response.DepositProfileResult.DepositLimitDesc, Labels.Continue, Labels.Cancel, false);
                dialog.OnActionLeftAsync += async (o, ex) =>
                {

                    // A fresh request is built and only these four fields are copied from the
                    // incoming one.
                    DepositRequest request = new DepositRequest
                    {

                        DepositAmount = deposit.DepositAmount,
                        DepositAccountNbr = deposit.DepositAccountNbr,
                        SelectedAccount = deposit.SelectedAccount,
                        CheckNbr = deposit.CheckNbr
                    };

                    NextButton.TaskToBlockUntilCompleted = dialog.DismissPopupTask();
                    await API.GetAsync<DepositResponse>(request, URIBuilder.GetDepositsUri(), DepositSubmitted); // Call the endpoint

                };
                // Cancel closes the dialog and the whole modal without submitting the deposit.
                dialog.OnActionRightAsync += async (o, ex) =>
                {
                    NextButton.TaskToBlockUntilCompleted = dialog.DismissPopupTask();
                    await Navigation.PopModalAsync();
                };

                NextButton.TaskToBlockUntilCompleted = dialog.PopupTask();
            }
        }

        private void DepositSubmitted(Api<DepositResponse> message, DepositResponse response)
        {
            if (response != null)
            {
                // The returned check image bytes are kept, and the progress stack replaces the
                // main stack while the follow-up call runs.
                DepoFrontTiff = response.FrontFileBytes;
                DepoBackTiff = response.BackFileBytes;

                ProgressStack.IsVisible = true;
                MainStack.IsVisible = false;

                WaitOnIqa(message, response);
            }
        }

        private async void WaitOnIqa(Api<DepositResponse> message, DepositResponse response)
        {

            // The follow-up request carries only the DepositID from the submit response and goes
            // to the same deposits URI.
            DepositRequest request = new DepositRequest
            {
                DepositID = response.DepositID
            };

            API.isBusy = true;
            await API.GetAsync_NoError<DepositResponse>(request, URIBuilder.GetDepositsUri(), UpdateConfirmation); // Call the endpoint

        }

        /// <summary>
        /// Puts the page in its finished state: the confirm frame replaces the main frame,
        /// AnotherButton replaces NextButton, and the header turns green with a white, wrapping
        /// title.
        /// </summary>
        internal async void UpdateConfirmation()
        {
            ProgressStack.IsVisible = false;
            MainStack.IsVisible = true;

            ConfirmFrame.IsVisible = true;
            MainFrame.IsVisible = false;

            NextButton.IsVisible = false;
            AnotherButton.IsVisible = true;

            StackLayout header = this.FindByName<StackLayout>("Header");
            header.BackgroundColor = Color.FromHex("#4caf50");
            HeaderTitle.Color = Color.White;
            HeaderTitle.Text = Labels.CheckComplete;
            HeaderTitle.LineBreakMode = LineBreakMode.WordWrap;
            // Labels.TransStatus is a format string filled with Labels.noblank.
            TransactionStatus.Text = (string.Format(Labels.TransStatus, Labels.noblank));

            DepositResult.Text = Labels.DepositSucc;

        }

        /// <summary>
        /// Ends the same way as the OK path of SendCompleteMessage: pop the modal, then send
        /// "CheckComplete".
        /// </summary>
        private async void Another_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
            MessagingCenter.Send<DepositsVerifyModalPage>(this, "CheckComplete");
        }

        public void OnApiGeneralError(Api<DepositResponse> message, DepositResponse response)
        {

        }
        /// <summary>
        /// Unregisters this page from the API's general-error handling when the page leaves the
        /// screen.
        /// </summary>
        protected override void OnDisappearing()
        {
            API.ClearApiGeneralError(this);
        }

        
    }
}
