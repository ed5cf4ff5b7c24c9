using System;
using Xamarin.Forms;
using RalreLia.SharedUIComponents.Controls;

namespace RalreLia.SelectionRows
{
    public interface IAmountSelector
    {
        /// <summary>
        /// defines behavior when completed
        /// </summary>
        void OnCompleted();
    }

    public partial class NumberInputCell : StackLayout, IValidate
    {
        /// <summary>
        /// Occurs when amount is selected
        /// </summary>
        public event EventHandler Selected;

        /// <summary>
        /// Creates a new amount input row. Also controls entry and exit animations to give the row up and down motion.
        /// 
        /// </summary>
        /// <param name="labelText">label text located on the left of the amount</param>
        /// <param name="selector">who is responsible for controlling the input of the amount. generally this is the view model</param>
        public NumberInputCell(string labelText, string placeHolderText, IAmountSelector selector,
							   int maxCharacters = 9, bool currencyFormatted = false, bool radioOption = false, bool bottomBorder = true, string automationId = null)
		{
            AutomationId = automationId;
            _selector = selector;
			Init(labelText, placeHolderText, radioOption, this, bottomBorder);
		}

		#region private

		void Init(string labelText, string placeHolderText, bool radioOption, StackLayout cell, bool bottomBorder, string automationId = null)
		{
			HeightRequest = 55;
            _account.FontSize = 16;
			_account.Text = labelText;
			_amount.Placeholder = placeHolderText;
            _amount.Completed += Amount_Completed;
            _amount.TextChanged += Amount_TextChanged;
			_amount.Unfocused += Amount_Unfocused;
			_amount.Focused += Amount_Focused;
            _amount.AutomationId = "sendMoneyAmountEntry";

            _amount.Placeholder = NumberFormatter.FormatCurrency(0, cell == amountCell); // accessibility purpose

            _amount.ReleaseDoubleTap();
            //  setup radio control to accept payments mask and inquiry mask applied to row. 
            if (radioOption)
			{
                var mask = new AccountRowRadio();
                var amountMask = mask.Label;
				amountMask.MaxLength = Int32.MaxValue;
				amountMask.Text = "Schedule Later";
                amountMask.AutomationId = labelText.Equals("Amount") ? "Amount" : null; //BillPay "Total" label is considered an entry field, on incomingtransfers Amount is too but thats standard verbiage, different issue.
				Children.Add(mask);
			}

			if (!bottomBorder)
			{
				Children.Add(amountCell);
			}
			else AddBottomBar();

			//add navigate for when the entry box is tapped
			_entryNavigate = new NavigateTap(this);
			_entryNavigate.Tapped += (sender, e) => _amount.Focus();
        }

		void Amount_Unfocused(object sender, FocusEventArgs e)
		{
			if (_amount.Text != null)
			{
				decimal value;
				if (decimal.TryParse(_amount.Text.Replace("$", string.Empty).Replace(",", string.Empty), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value)) _amount.Text = value.ToString("C2", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
				else _amount.Text = string.Empty;
			}

            if (_selector is NumberSelectionCurrency)
            {
                (_selector as NumberSelectionCurrency).ViewModel.SetAmount((_selector as NumberSelectionCurrency).ViewModel.FormatAmount(_amount.Text));
            }
		}

		void Amount_Focused(object sender, FocusEventArgs e)
		{
			if (_amount.Text != null)
			{
				decimal value;
				if (decimal.TryParse(_amount.Text.Replace("$", string.Empty).Replace(",", string.Empty), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value)) _amount.Text = value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
				else _amount.Text = string.Empty;
			}
        }

        void Amount_Completed(object sender, EventArgs e)
		{
			_selector.OnCompleted();
		}

        void Amount_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.NewTextValue) && !decimal.TryParse(e.NewTextValue.Replace("$", ""), out var result) && decimal.TryParse(e.OldTextValue?.Replace("$", ""), out var result2))
            {
                (sender as Entry).Text = e.OldTextValue;
            }
        }
        /// <summary>
        /// this remmoves the error state, returning the box to the regular state of an unselected amount box.
        /// </summary>
        public void ClearError()
        {
			ClearEntry();
		}

        /// <summary>
        /// this sets the visual elements to indicate an error state
        /// </summary>
        /// <param name="icon">icon image to accompany the error label</param>
        /// <param name="error">error message to tell the user what went wrong</param>
        public void SetError(string icon, string error)
        {
			SetEntryError(error, icon);
		}
        #endregion
    }
}
