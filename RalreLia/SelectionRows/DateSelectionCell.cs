using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Syncfusion.SfCalendar.XForms;
using RalreLia.SharedUIComponents.Controls;

namespace RalreLia.SelectionRows
{

    /// <summary>
    /// Implemented by the owner of the row, usually the view model. DateSelectionCell only calls
    /// SelectDate, passing the row itself as sender.
    /// </summary>
    public interface IDateSelector
    {
        /// <summary>
        /// Defines behavior when a date is selected
        /// </summary>
        Task SelectDate(object sender);

        /// <summary>
        /// Determines the minimum date
        /// </summary>
        DateTime MinDate { get; }

        /// <summary>
        /// Determines the maximum date
        /// </summary>
        DateTime MaxInclusiveDate { get; }

        /// <summary>
        /// Defines any events to blackout
        /// </summary>
        EventCollection EventCalendar();
    }

    public partial class DateSelectionCell: StackLayout, IValidate
    {
        /// <summary>
        /// Occurs when date is selected
        /// </summary>
        public event EventHandler Selected;

        /// <summary>
        /// Creates a new date selector row. Also controls entry and exit animations to give the row up and down motion.
        /// 
        /// </summary>
        /// <param name="labelText">label text located on the left of the row</param>
        /// <param name="selector">who is responsible for controlling the selection of the date. generally this is the view model</param>
        public DateSelectionCell(string labelText, string placeHolderText, IDateSelector selector, 
								 bool radioOption = false, bool showPaymentOptions = false, bool showBottomBorder = true, string automationId = null)
		{
            AutomationId = automationId;
            _selector = selector;
            Init(labelText, placeHolderText, radioOption, showPaymentOptions);
			AddBottomBar(null, showBottomBorder);
        }


        #region private

        void Init(string labelText, string placeHolderText, bool radioOption, bool showDeliverByDate)
        {
            // Fixed row height. The delivery-date grid built below uses the same value.
            HeightRequest = 55;
            _account.Text = labelText;

            //setup and add calendar control to the row
			_date = new Entry
			{
				Text = placeHolderText,
				HorizontalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "TransferDateEntry",
                FontAutoScalingEnabled = App.IsAccessibilityFontSize

			};
			// Focusing the entry opens the date picker.
			_date.Focused += Date_Focused;
			if (showDeliverByDate)
            {
                // The automation id embeds the label text, so it is unique only per distinct
                // label.
                Grid dateHolder = new Grid() { AutomationId = $"DateSelectionCell{labelText}" };
                dateHolder.HeightRequest = 55;
                dateHolder.HorizontalOptions = LayoutOptions.Start;


                dateHolder.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) }); //0 - spacer on top
                dateHolder.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(35) }); //1 - main with divider
                dateHolder.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) }); //2 - spacer on bottom

                // Children.Add(view, left, top) puts the entry in column 0, row 1, the 35-unit
                // middle row between the two 20-unit spacers.
                dateHolder.Children.Add(_date, 0, 1);

                _deliveryDate = new Image();
                // Same cell as _date, so the image is drawn over the entry.
                dateHolder.Children.Add(_deliveryDate, 0, 1);

                Children.Add(dateHolder);
            }
            else
            {
                Children.Add(_date);
            }

            // Inside this block showDeliverByDate is true, so CalendarSelectionCell is always
            // created hidden. paymentDate is reachable only through CalendarSelectionCell.
            if(showDeliverByDate)
            {

                Entry paymentDate = new Entry
                {
                    Text = placeHolderText,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    AutomationId = "SendMoneyTransferDateEntry"

                };

                CalendarSelectionCell = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    IsVisible = !showDeliverByDate,
                    Margin = new Thickness(4,0,4,0)
                };
                CalendarSelectionCell.Children.Add(paymentDate);
                Children.Add(CalendarSelectionCell);
            }

            //  setup radio control to accept payments mask and inquiry mask applied to row. 
            if (radioOption)
            {
                var radioRow = new AccountRowRadio();
                _dateLabel = radioRow.Label;

                _dateLabel.Text = placeHolderText;
                // The radio label is hidden whenever the delivery-date layout is used.
                _dateLabel.IsVisible = !showDeliverByDate;

                _radioButton = radioRow.Radio;
                _radioButton.HorizontalOptions = LayoutOptions.End;
                _radioButton.AutomationId = "sendMoneyScheduleLaterRadio";

                Children.Add(radioRow);
            }

            //add navigate for when the entry box is tapped
            _entryNavigate = new NavigateTap(this);
            // Tapping anywhere on the row hands date selection to the selector instead of handling
            // it here.
            _entryNavigate.Tapped += EntryNavigate_Tapped;
        }

		void Date_Focused(object sender, FocusEventArgs e)
		{
            //display the date picker window     
			OpenDatePicker();
		}

		/// <summary>
		/// The calendar is hidden and the date is stored before the text is formatted as
		/// MM/dd/yyyy. The error is cleared before focus leaves the row.
		/// </summary>
		private void Date_DateSelected(object sender, DateChangedEventArgs e)
        {
            _calendar.IsVisible = false;
            _selectedDate = e.NewDate;
            _date.Text = e.NewDate.ToString("MM/dd/yyyy");

            ClearEntry();
            Unfocus(this);
        }
		/// <summary>
		/// Standardized method for setting the selected date on this form
		/// </summary>
		/// <param name="selectedDate">Date to set</param>
		public void SetDate(DateTime selectedDate)
		{
			// Unlike Date_DateSelected, this neither hides the calendar nor clears an error.
			_selectedDate = selectedDate;
			_date.Text = _selectedDate.ToString("MM/dd/yyyy");
		}

		/// <summary>
		/// this remmoves the error state, returning the box to the regular state of an unselected date box.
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

		/// <summary>
		/// Presets the visual elements so that users are aware that past cut off dates are not available.
		/// </summary>
		/// <param name="show">indicate if this element should be visible and functioning.</param>
		/// <param name="asError">indicates that there has been an error with the send date.</param>
		/// <param name="cutOffTime">optional date to indicate for the error</param>
		public void ShowHidePastCutOff(bool show, bool asError, DateTime? cutOffTime = null)
		{
			if (show)
			{
				string cutOffHour;
				bool pm = false;
				// A default DateTime counts the same as no cut-off time.
				if (cutOffTime.HasValue && !cutOffTime.Equals(new DateTime()))
				{
					// Shows the cut-off clock time while it is still ahead. Once it has passed,
					// shows "tomorrow".
					cutOffHour = DateTime.Now < (DateTime)cutOffTime ? cutOffTime.Value.ToString("h:mm tt") : "tomorrow";
				}
				else
				{
					int hour = DateTime.Now.Hour;
					// pm is true for hours 12 through 23.
					pm = hour > 11 && hour < 24;
					// With no date selected, this counts forward to 10 o'clock. At 15:xx, 24-15+10
					// = 19 hours gives 10 AM the next day. At 09:xx, 12-9+10 = 13 hours gives 10
					// PM. "h tt" drops the minutes. With a date selected, the text is always "10
					// pm".
					cutOffHour = _selectedDate == new DateTime() ? DateTime.Now.AddHours(pm ? (24 - hour + 10) : (12 - hour + 10)).ToString("h tt") : "10 pm";
				}

				// cutOffHour is appended to the end of the message. In every path other than show
				// plus asError, the error is cleared.
				if (asError) SetError("Alert_Icon", $"Weekends & Holidays are not valid Send Dates. Frequency, End Date and State Level Number of Transfers were updated. Check frequency to determine adjusted transfer date. Today's Frequency Cut-off time has passed. The next allowed Send Date is {cutOffHour}.");
				else ClearError();

			}
			else ClearError();
		}

		/// <summary>
		/// async void matches the event handler signature, so an exception from SelectDate is not
		/// returned to whoever raised Tapped.
		/// </summary>
		async void EntryNavigate_Tapped(object sender, EventArgs e)
		{
			await _selector.SelectDate(this);
		}
		#endregion

	}
}
