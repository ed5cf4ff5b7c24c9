/*
 * Collects the details of a bank transfer and then hands them to a follow-up page. Values chosen
 * in selector popups and dialogs come back through the interface methods, which pass them into
 * fqEditor. Next reads the chosen frequency and opens either the one-time calendar page or the
 * recurring page, each with a model built from fqEditor and the bank reference. Cancel clears the
 * transfer controller's stored JSON and returns to the root page. OnAppearing resets the working
 * date and the amount display each time the page is shown.
 */
using Bank.Online.Accounts;
using Bank.Online.Models;
using Bank.Online.Scheduling;
using Bank.Online.Transfer;
using Rg.Plugins.Popup.Services;
using System;
using System.Diagnostics;
using RalreLia.Controls;
using RalreLia.Controls.Results;
using RalreLia.Helpers;
using RalreLia.SelectionRows;
using RalreLia.Services;
using RalreLia.StringResources;
using RalreLia.Transfers;
using Xamarin.Essentials;
using Xamarin.Forms;
using XF.Controls;
using RalreLia.Resources;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms.Internals;
using Rg.Plugins.Popup.Enums;
using static RalreLia.Controls.CheckBox;

namespace RalreLia.Transfers
{
    public partial class TransferModelPage : ContentPage, ITransferSelection, IAccountSelector, IDateSelector,
        ITextSelector, IToggleSelector, IAmountSelector, IFrequencySelector, IRepeatSelector
    {
        #region properties

        /// <summary>
        /// Set once by the constructor, defaulting to 0, and copied into the model of whichever
        /// page Next opens.
        /// </summary>
        private readonly int bankReference;

        #endregion

        #region constructors

        public TransferModelPage(int bankReference = 0)
        {

            InitializeComponent();
            this.bankReference = bankReference;
            // Init must run after InitializeComponent, because the Next and Cancel buttons it
            // hooks only exist once the XAML has loaded.
            Init();
        }
        private void Init()
        {

            Next.Clicked += Next_Clicked;

            Cancel.Clicked += Cancel_Clicked;

        }
        #endregion

        #region form and input

        private void Next_Clicked(object sender, EventArgs e)
        {
            // The frequency decides the next page. Recurring opens the recurring page, and every
            // other value, including any that isn't listed, falls through to the one-time calendar
            // page.
            switch (fqEditor.Model.Frequency)
            {
                default:
                case UserTransferFrequency.OneTime:
                    var calendar = App.GetResourceObject<CalendarTransferPage>();
                    // The model is built from fqEditor, so the next page starts from what was
                    // entered here. The bank reference is set on it before it is shown.
                    calendar.Model = new CalendarTransferModel(fqEditor);
                    calendar.Model.BankReference = bankReference;
                    Navigation.PushAsync(calendar);
                    break;
                case UserTransferFrequency.Recurring:
                    var recurring = App.GetResourceObject<RecurringTransferPage>();
                    recurring.Model = new RecurringTransferModel(fqEditor);
                    recurring.Model.BankReference = bankReference;
                    Navigation.PushAsync(recurring);
                    break;
            }

        }
        private void Cancel_Clicked(object sender, EventArgs e)
        {
            // The stored JSON is cleared before popping to the root, so a later transfer does not
            // pick up state from this abandoned one.
            TransferModelController.Instance.ClearJson();
            Navigation.PopToRootAsync();

        }
        #endregion

        #region ITransferSelection interface

        public void SetFromAccount(BankAccount account)
        {
            // Account choices are not kept on the page. They go straight to fqEditor, which the
            // follow-up models are built from.
            fqEditor.SetFromAccount(account);
        }

        public void SetToAccount(BankAccount account)
        {
            fqEditor.SetToAccount(account);
        }

        public void SelectDate(DateTime selectedDate)
        {

        }

        public void setMemo(string text)
        {
            fqEditor.Model.Memo = this.Memo.Value;
        }

        public void SetSelection(bool selection)
        {
            // Next is enabled only while the caller reports a valid selection, so routing can't
            // start before one is made.
            Next.IsEnabled = selection;
        }
        #endregion

        #region base overrides

        protected override void OnAppearing()
        {
            // This runs on every appearance, not just the first, so coming back from a later page
            // resets the working date to today with the time removed.
            TransferModelController.Instance.WorkingDate = DateTime.Now.Date;
            // The amount grid gets a new two-entry array whose first entry is "0.00", and the
            // displayed amount text is built from the same value.
            grdAmount.BindingContext = new[] { "0.00", "" } ;
            grdAmount.ApplyWacky();
            vdAmount.Text = vdAmount.Transform("0.00");
        }

        #endregion

        #region private methods


        #endregion

        #region model methods

        private void UpdateRecurringText()
        {
            Debug.WriteLine("Update Recurring");
        }
        #endregion

        #region IFrequencySelector interface

        public void SetFrequency(FrequencySelection id)
        {
            
            switch (id)
            {
                default:
                case FrequencySelection.Never:
                        break;
                case FrequencySelection.Daily:
                    break;
                case FrequencySelection.EveryOtherDay:
                    break;
                case FrequencySelection.Weekdays:
                    break;
                case FrequencySelection.Weekly:
                    break;
                case FrequencySelection.BiWeekly:
                    break;
                case FrequencySelection.Monthly:
                    break;
                case FrequencySelection.Yearly:
                    break;
            }
            // Closes all open popups without animation once a frequency has been picked.
            PopupNavigation.Instance.PopAllAsync(false);
            UpdateRecurringText();
        }
        #endregion

        #region IAmountSelector interface

        public void SetAmount(decimal amount)
        {
            fqEditor.SetAmount(amount);
        }
        #endregion

        #region IRepeatSelector interface

        public void SetUntilCancelled(bool selected)
        {
            tglNever.ApplyTheme();
            // grdLastouch is disabled while selected is true and enabled otherwise. The same flag
            // is then passed to fqEditor.
            grdLastouch.IsEnabled = !selected;
            UpdateRecurringText();
            fqEditor.SetRepeat(selected);
        }
        #endregion

        #region IUpdateTask interface

        public void UpdateTask(TaskScheduleRequest task)
        {
            fqEditor.UpdateTask(task);
        }
        #endregion

        #region private ion
        #endregion
        #region AccountDialog
        

        private void transfer_clicked(object sender, EventArgs args)
        {
            // The dialog is given the accounts currently held by accountCard and uses the transfer
            // scope. Its cancel callback treats Back as a no-op.
            var dlg = new AccountDialog
            {
                Data = new AccountDialog.Data
                {
                    Scope = SelectionType.Transfer,
                    InputAccounts = accountCard.Accounts,
                },
                TransactionCancelled = (o, ex) =>
                {
                    switch (ex.Command)
                    {
                        case ExitCommand.Back:
                            break;
                    }
                }

            };
            // The popup is pushed without awaiting, so this handler returns as soon as the push
            // starts.
            PopupNavigation.Instance.PushAsync(dlg);
        }
        #endregion
    }
}
