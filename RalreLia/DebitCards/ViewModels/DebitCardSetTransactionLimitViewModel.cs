/*
 * Backs the entry where a per-transaction dollar limit is typed. The text is bound into
 * DollarLimit. On each text change the handler normalises a comma decimal separator and parses the
 * value. It accepts the value only if it is at least 5 and no more than the available balance. The
 * accepted amount goes into PerTransactionLimit, whose setter also switches the accept button's
 * style and enabled state. Any rejected or blank input clears the limit and disables the button.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Prism.Navigation;

using Bank;
using Bank.Online.DebitCards;
using Core.Chat;
using Enterprise.Client.Services.Chat;
using Essential.LogOutManager;
using RalreLia.DebitCards.ViewModels;

namespace RalreLia.DebitCards.ViewModels
{
    public partial class DebitCardSetTransactionLimitViewModel : BaseDebitCardViewModel
    {
        string _DollarLimit;
        string _DollarLimitErrorText;
        bool _IsDollarLimitErrorTextVisible;
        decimal? _PerTransactionLimit;
        Style _AcceptButtonStyle;
        bool _IsAcceptButtonEnabled;

        public string DollarLimit
        {
            set { base.SetProperty(ref _DollarLimit, value); }
        }

        public string DollarLimitErrorText
        {
            set { base.SetProperty(ref _DollarLimitErrorText, value); }
        }

        public bool IsDollarLimitErrorTextVisible
        {
            set { base.SetProperty(ref _IsDollarLimitErrorTextVisible, value); }
        }

        public decimal? PerTransactionLimit
        {
            set
            {
                base.SetProperty(ref _PerTransactionLimit, value);
                // The field is updated through SetProperty first, because the
                // AcceptButtonBackgroundColor setter reads _PerTransactionLimit rather than the
                // value passed in. A non-null limit enables the accept button and null disables
                // it.
                AcceptButtonBackgroundColor = value != null && value.HasValue ? Color.FromHex("#EDEEF9") : Color.FromHex("#FFFFFF");
                IsAcceptButtonEnabled = value != null && value.HasValue ? true : false;
            }
        }

        public Color AcceptButtonBackgroundColor
        {
            set
            {
                // The Color given is not stored. Assigning it only reloads AcceptButtonStyle from
                // the application resources, keyed by "DebitCardAlertPopupPositiveButtonStyle".
                if (_PerTransactionLimit != null && _PerTransactionLimit.HasValue)
                    AcceptButtonStyle = (Style) App.Instance.Resources["DebitCardAlertPopupPositiveButtonStyle"];
                else
                    AcceptButtonStyle = (Style) App.Instance.Resources["DebitCardAlertPopupPositiveButtonStyle"];
            }
        }

        public Style AcceptButtonStyle
        {
            set { base.SetProperty(ref _AcceptButtonStyle, value); }
        }

        public bool IsAcceptButtonEnabled
        {
            set { base.SetProperty(ref _IsAcceptButtonEnabled, value); }
        }

        public DebitCardSetTransactionLimitViewModel(string _dollarLimit)
        {
            DollarLimit = _dollarLimit;
        }

        public void SEntryField_TextChanged(Object sender, TextChangedEventArgs e)
        {
            // The handler reads the bound _DollarLimit field, not the event's new text, so it
            // depends on the binding having already updated the field.
            if (string.IsNullOrWhiteSpace(_DollarLimit))
            {
                PerTransactionLimit = null;
                IsAcceptButtonEnabled = false;
                return;
            }

            // Turns "7,5" into "7.5". Going through the DollarLimit setter pushes the corrected
            // text back to the entry.
            if (_DollarLimit.Contains(','))
            {
                DollarLimit = _DollarLimit.Replace(',', '.');
            }

            decimal input;
            // Parsing follows the current culture's number rules. Text that does not parse clears
            // the limit instead of raising an error.
            if (!Decimal.TryParse(_DollarLimit, out input))
            {
                PerTransactionLimit = null;
                IsAcceptButtonEnabled = false;
                return;
            }

            // Amounts below 5 are rejected. For example, "4.99" clears the limit, while "5"
            // continues to the balance check.
            if (input < 5)
            {
                PerTransactionLimit = null;
                IsAcceptButtonEnabled = false;
                return;
            }

            var valueEntered = System.Decimal.Parse(_DollarLimit);
            if (valueEntered < (decimal)0.01)
            {
                PerTransactionLimit = null;
                IsAcceptButtonEnabled = false;
                return;
            }

            // The limit cannot exceed the available balance. With 100 available, "7.5" is accepted
            // as 7.5, but "150" is rejected.
            if (valueEntered > Balance.Available)
            {
                PerTransactionLimit = null;
                IsAcceptButtonEnabled = false;
                return;
            }

            IsAcceptButtonEnabled = true;
            PerTransactionLimit = valueEntered;
        }

        public override void ResetErrorText()
        {
            // Hides and clears the error message and turns the accept button back on, whatever the
            // current limit is.
            IsDollarLimitErrorTextVisible = false;
            IsAcceptButtonEnabled = true;
            DollarLimitErrorText = string.Empty;
        }
    }
}
