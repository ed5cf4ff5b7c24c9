using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using RalreLia.SharedUIComponents.Controls;

namespace RalreLia.SelectionRows
{
    /// <summary>
    /// Implemented by the row's owner, usually a view model, which receives the row as sender.
    /// </summary>
    public interface IFrequencySelector
    {
        /// <summary>
        /// Defines behavior when a frequency is selected
        /// </summary>
        Task SelectFrequency(object sender);
    }

    public partial class FrequencySelectionCell : StackLayout, IValidate
    {
        /// <summary>
        /// Creates a new frequency selector row. Also controls entry and exit animations to give the row up and down motion.
        /// 
        /// </summary>
        /// <param name="labelText">label text located on the left of the row</param>
        /// <param name="selector">who is responsible for controlling the selection of the frequency. generally this is a view model</param>
        public FrequencySelectionCell(string labelText, string placeholderText, IFrequencySelector selector, string automationId = null)
        {
			_selector = selector;
            AutomationId = automationId;

			// Taller than the 55-unit date rows to fit the label and the _payDate text.
			HeightRequest = 65;
			_account.Text = labelText;
            // The placeholder is shown in _payDate until the selector sets a value.
            _payDate.IsVisible = true;
            _payDate.Text = placeholderText;

            _navigate = new NavigateTap();
            // Every tap goes to the selector. This row does no selection itself.
            _navigate.Tapped += NavigateTap_Tapped;

			AddBottomBar();
		}

		#region private

        /// <summary>
        /// async void matches the event signature, so a failure in SelectFrequency is not returned
        /// to the tap source.
        /// </summary>
        async void NavigateTap_Tapped(object sender, EventArgs e)
        {
            await _selector.SelectFrequency(this);
        }

        /// <summary>
        /// this remmoves the error state, returning the box to the regular state of an unselected frequency box.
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
