using System;
using Xamarin.Forms;
using RalreLia.SharedUIComponents.Controls;
using Core.Consumer.Calendar;
using RalreLia.Calendar.Views;

namespace RalreLia.SelectionRows
{
	public partial class DateSelectionCell2 : StackLayout, IValidate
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
        public DateSelectionCell2(DateTime initialDate, DateTime minDate, string labelText, string placeHolderText, IDateSelector selector,
                                 ICalendar calendar = null, bool radioOption = false, bool showDeliverByDate = false, string cutoffMessage=null,
                                  string automationId = null)
		{
            AutomationId = automationId;
            _selector = selector;
			// The selector is assigned before Init, and the tap handler built there reads it.
			Init(initialDate, minDate, labelText, placeHolderText, radioOption, showDeliverByDate, calendar, cutoffMessage);
		}


		#region private

		/// <summary>
		/// Children are added in this order: date entry or grid, error label, hidden calendar cell,
		/// optional radio row, then the bottom bar. That order sets the vertical stacking.
		/// </summary>
		void Init(DateTime initialDate, DateTime minDate, string labelText, string placeHolderText, bool radioOption, bool showDeliverByDate, 
                  ICalendar blackoutCalendar, string cutoffMessage)
		{
			HeightRequest = 55;
		 	_account.Text = labelText;

			//setup and add calendar control to the row
			_date = new Entry
			{
                Text = placeHolderText,
                AutomationId = "TransferDateEntry",
				HorizontalOptions = LayoutOptions.StartAndExpand,
                FontAutoScalingEnabled=App.IsAccessibilityFontSize
			};

           
			if (showDeliverByDate)
			{
                Grid dateHolder = new Grid() { AutomationId = $"DateSelectionCell{labelText}" };
                dateHolder.HeightRequest = 55;
                dateHolder.HorizontalOptions = LayoutOptions.Start;


                dateHolder.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) }); //0 - spacer on top
                dateHolder.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(35) }); //1 - main with divider
                dateHolder.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(20) }); //2 - spacer on bottom

				dateHolder.Children.Add(_date, 0, 1);

				_deliveryDate = new Image();
				dateHolder.Children.Add(_deliveryDate, 0, 1);

				Children.Add(dateHolder);
			}
			else
			{
				Children.Add(_date);
            }
            
            StackLayout error = new StackLayout();
            // The resource keys must exist in App.Current.Resources. The indexer throws for a
            // missing key, and the casts fail on a wrong type.
            _payDateError = new Label
            {
                FontSize = 12,
				Style = (Style)App.Current.Resources["LabelContentPrimaryColor"],
				TextColor = (Color)(App.Current.Resources["SendMoneyErrorTextColor"]),
                LineBreakMode = LineBreakMode.WordWrap,
                Margin = new Thickness(0, 3, 5, 0),
            };
            error.Children.Add(_payDateError);
            Children.Add(error);

            _newDate = new Entry
            {
                Text = placeHolderText,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "SendMoneyTransferDateEntry"
            };

            // Starts hidden. The row's tap handler shows it, and it stays visible after
            // DateSelected runs.
            CalendarSelectionCell = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                IsVisible = false,
                Margin = new Thickness(4, 0, 4, 0)
            };
            CalendarSelectionCell.Children.Add(_newDate);
            Children.Add(CalendarSelectionCell);

			//  setup radio control to accept payments mask and inquiry mask applied to row. 
			if (radioOption)
			{
                var radioRow = new AccountRowRadio();
                _dateLabel = radioRow.Label;

				_dateLabel.Text = placeHolderText;

                _radioButton = radioRow.Radio;
                _radioButton.HorizontalOptions = LayoutOptions.End;
                _radioButton.AutomationId = "sendMoneyScheduleLaterRadio";

				Children.Add(radioRow);
			}

			// Called after the radio row is added, so the bar follows every other child.
			AddBottomBar();

            _dateSelection = new DateSelection(initialDate, minDate, blackoutCalendar, cutoffMessage);
            _dateSelection.IsOverlayHidden = true;
            // The internal DateSelected runs first, for both null and non-null dates. A null date
            // leaves _date's text unchanged.
            _dateSelection.DateSelected += (o, ex) =>
            {
                DateSelected(o, ex);
                if (!ex.Date.HasValue)
                    return;

                _date.Text = ex.Date.Value.ToString("MM/dd/yyyy");
            };
            // Applies the theme current at construction. A later theme change is not picked up
            // here.
            _dateSelection.ApplyThemeColors(Themes.BaseThemeAccessor.Theme);
                      

            //add navigate for when the entry box is tapped
            _entryNavigate = new NavigateTap(this);
            // The label is hidden and the calendar cell shown before awaiting the selector, so the
            // swap is visible while selection runs. _dateLabel exists only when radioOption was
            // true.
            _entryNavigate.Tapped += async (sender, e) =>
            {
                if (_dateLabel != null)
                {
                    _dateLabel.IsVisible = false;
                }
                if (CalendarSelectionCell != null)
                {
                    CalendarSelectionCell.IsVisible = true;
                }
               
                await _selector.SelectDate(this);
            };
        }

        /// <summary>
        /// This method is responsible for managing the state of the DateSelection component, including hiding it and showing it.
        /// </summary>
        /// <param name="sender">DateSelection component</param>
        /// <param name="e">Event data for the selected date</param>
        private void DateSelected(object sender, DateSelectionPageEventArgs e)
		{
            // _newDate is hidden and the radio label restored even when no date was chosen.
            _newDate.IsVisible = false;
            if (_dateLabel != null)
            {
                _dateLabel.IsVisible = true;
            }
			if (e.Date != null)
			{
				// Connection is cleared and the error removed only when a date is present.
				_dateSelection.Connection = null;
                _selectedDate = e.Date.Value;
				_newDate.Text = e.Date.Value.ToString("MM/dd/yyyy");

				ClearError();
				Unfocus(this);
			}
		}

        /// <summary>
        /// this sets the control to the selected date
        /// </summary>
        /// <param name="selectedDate">selected date object</param>
        public void SetDate(DateTime selectedDate) => _dateSelection.SetDate(selectedDate);

		/// <summary>
		/// this remmoves the error state, returning the box to the regular state of an unselected account box.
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
        /// <param name="show">Indicate if this element should be visible and functioning.</param>
        /// <param name="asError">Indicates that there has been an error with the send date.</param>
        public void ShowHidePastCutOff(bool show, bool asError)
        {
            
            if (show)
            {
                // This version takes no cut-off time, so the message carries no next-allowed date.
                if (asError) SetError("Alert_Icon", "Weekends & Holidays are not valid Send Dates. Frequency, End Date and State Level Number of Transfers were updated. Check frequency to determine adjusted transfer date.");
                else ClearError();

            }
            else ClearError();
        }

        #endregion
    }
}
