/*
 * Lets the user pick a repeat frequency, start date and amount for a scheduled transfer. The
 * results are written into StaticData.AddTransferSchedule, which other pages also read. The
 * constructor stores the task's start dates, makes sure a schedule and an amount exist, adds one
 * toggle row for each described RepeatFrequency, hooks the date button to a modal date picker, and
 * lays out the views differently for tablets and phones. As IDateSelector and IAmountSelector, the
 * page receives picker results through SelectDate and SetAmount. Init sets the tooltip text and
 * the save command.
 */
using Bank.Online;
using Bank.Online.Routing;
using Bank.Online.Scheduling;
using System;
using RalreLia.Resx;
using RalreLia.SelectionRows;
using RalreLia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Shared
{
	public partial class RepeatScheduleSelectionPage : ContentPage, IAmountSelector, IDateSelector
	{
		public RepeatScheduleSelectionPage(TaskScheduleRequest task, IRepeatSelector selector, IValidate validate)
		{
			InitializeComponent();

			// Init runs first, so the saveTap command exists before the constructor later sets
			// saveTap.InitialText and IsButton.
			Init();

			viewToolTip.IsVisible = false;
			viewToolTipArrow.IsVisible = false;

			StaticData.dtStartDateRepeatScheduleSelectionPage = task.StartDate;
			selectedStartDate = task.StartDate;
			StaticData.dtRecurringStartDateRepeatScheduleSelectionPage = task.RecurringStartDate;

			// An existing schedule with an amount is kept as it is. Otherwise a new one starts at
			// 0 units and 0 cents, replaced by the discretionary amount from StaticData when the
			// task has one.
			if (StaticData.AddTransferSchedule == null || StaticData.AddTransferSchedule.XferAmt == null)
			{
				StaticData.AddTransferSchedule = new TransferRequest();
				StaticData.AddTransferSchedule.XferAmt = new Amount { Units = 0, Cents = 0 };
				if (task.DiscretionaryAmount != null)
				{
					StaticData.AddTransferSchedule.XferAmt = StaticData.decDiscretionaryAmountSelectionPage.GetAmount();
				}
				else
				{
					StaticData.AddTransferSchedule.XferAmt = new Amount { Units = 0, Cents = 0 };
				}
			}

			// Enum.GetValues returns values in the order of their underlying numbers, and rows are
			// added in that order. None, and any value whose GetDescription gives null, get no
			// row.
			foreach (RepeatFrequency item in Enum.GetValues(typeof(RepeatFrequency)))
			{
				var attribute = item.GetDescription();
				if (attribute != null && item != RepeatFrequency.None)
				{
					// The constructor argument is true only for the row that matches
					// task.RepeatFrequency.
					stackLayoutRepeat.Children.Add(new CustomRenderers.Inputs.BigToggleRowItemView(item == task.RepeatFrequency)
					{
						String = attribute,
						Command = new Command(() =>
						{
							// Each foreach iteration has its own item variable, so every row's
							// command sees its own frequency.
							repeatText.String = item.GetDescription();

							// A frequency with no repeat count, or a count of 0, only changes the
							// layout. Duration is hidden and the end-choice buttons are shown, and
							// no schedule field changes.
							if (item.GetRepeatCount() == null || item.GetRepeatCount().Value == 0)
							{
								durationStackLayout.IsVisible = false;
								layoutAmountDate.Margin = DisplayUtils.GetSmallRealBestMultiSizeHorizontalMargin(0);
								noEndDateButton.IsVisible = true;
								atButton.IsVisible = true;
								dateButton.IsVisible = true;
								numberButton.IsVisible = true;

							}
							else
							{

								// A counted frequency clears the contra fields of the unused kind.
								// For a payee marked "Account" (ignoring case), phone and merchant
								// category are cleared. For any other payee, account and routing
								// number are cleared. With no payee model, the account form is
								// assumed.
								if (StaticData.AddBillTransferSchedulePayeeModel != null)
								{
									if (StaticData.AddBillTransferSchedulePayeeModel.AccountOrCheck.Equals("Account", StringComparison.OrdinalIgnoreCase))
									{
										StaticData.AddTransferSchedule.ContraTelNum = null;
										StaticData.AddTransferSchedule.ContraMerchCat = null;
									}
									else
									{
										StaticData.AddTransferSchedule.ContraAcctNum = null;
										StaticData.AddTransferSchedule.ContraRoutingNum = null;
									}
								}
								else
								{
									StaticData.AddTransferSchedule.ContraTelNum = null;
									StaticData.AddTransferSchedule.ContraMerchCat = null;
								}

								// RepeatFreq stores the repeat count, not the enum value; a count
								// of 4 stores 4.
								StaticData.AddTransferSchedule.RepeatFreq = item.GetRepeatCount().Value;
								StaticData.AddTransferSchedule.StartDate = selectedStartDate;
								StaticData.AddTransferSchedule.RecurringStartDate = task.RecurringStartDate;
								// Each time a counted frequency is chosen, OpenEndDate is set to
								// the current time and EndDate is cleared.
								StaticData.AddTransferSchedule.OpenEndDate = DateTime.Now;
								StaticData.AddTransferSchedule.EndDate = null;
							}
						})
					});



				}
			}

			// The static start dates are reset from the task before the picker opens, so the
			// picker sees the task's dates and not a date chosen earlier through SelectDate.
			dateButton.Command = new Command(async () =>
			{
				StaticData.dtStartDateRepeatScheduleSelectionPage = task.StartDate;
				StaticData.dtRecurringStartDateRepeatScheduleSelectionPage = task.RecurringStartDate;
				PopOverDateSelectionPage popOver = new PopOverDateSelectionPage(HtmlCopy.GetFrequencyDateText((RepeatFrequency)task.RepeatFrequency), task.GetText());
				await PushModalPage(popOver);
			});

			durationStackLayout.IsVisible = false;
			noEndDateButton.IsVisible = false;

			timesBottomLineView.BackgroundColor = StaticData.StandardBorder;

			// Both branches make the duration area visible again after it was hidden above. They
			// differ in button labels, the phone-only second label and arrow, and the background
			// color.
			if (StaticData.IsTablet)
			{
				toolTipHorizontalStackLayout.BackgroundColor = StaticData.EverydayCheckingColor;
				numberButton.String = R.String(() => BillPay.ForASetNumberOfTimes);
				numberButton.LabelForNumberOfTimes.String = "99";
				// The text reflects RepeatFreq as it stood when the page was built. A later toggle
				// does not update it here.
				durationButton.LabelForNumberOfTimes.String = StaticData.AddTransferSchedule.RepeatFreq + " " + R.String(() => Common.Times);
				durationStackLayout.IsVisible = true;
				layoutAmountDate.BackgroundColor = StaticData.IsTablet ? StaticData.TablestandardBackgroundColor : StaticData.standardBackgroundColor;
				layoutAmountDate.Opacity = (StaticData.standardOpacityForWhiteBackground);
			}

			else
			{
				toolTipHorizontalStackLayout.BackgroundColor = StaticData.EverydayCheckingColor;
				numberButton.String = R.String(() => BillPay.ForSetNumberTimes);
				numberButton.SecondLabel.String = "1" + "  " + R.String(() => Common.Times);
				numberButton.SecondLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
				numberButton.SecondLabel.IsVisible = true;
				numberButton.Arrow.Rotation = 90;
				payButton.Underline = false;
				payButton.String = R.String(() => BillPay.PayFirst);
				durationButton.SecondLabel.String = StaticData.AddTransferSchedule.RepeatFreq + " " + R.String(() => Common.Times);
				durationStackLayout.IsVisible = true;
				layoutAmountDate.BackgroundColor = StaticData.IsTablet ? StaticData.TablestandardBackgroundColor : StaticData.blueBackgroundColor;
				layoutAmountDate.Opacity = (StaticData.standardOpacityForWhiteBackground);
			}


			// With a discretionary amount, the tooltip bar uses the bill color and payButton is
			// collapsed by giving it a height of 0.
			if (task.DiscretionaryAmount != null)
			{
				toolTipHorizontalStackLayout.BackgroundColor = StaticData.BillIconColor;
				payButton.HeightRequest = 0;
			}

			if (StaticData.IsTablet)
			{
				// On tablets the text from MakeRadioButtonCallDenied is wrapped by utilityToolTip.
				// On phones it is used as it is.
				saveTap.InitialText = utilityToolTip(MakeRadioButtonCallDenied());
			}

			else
			{
				saveTap.InitialText = MakeRadioButtonCallDenied();
			}

			saveTap.IsButton = true;

			saveLabel.String = R.String(() => Common.Save);

			SetFontAwesome(btnToolTipTap, FontAwesomeIcon.CaretDown);
			// Called last, after all views are set up, and not awaited.
			SwitchAsync(RepeatFrequency.Monthly);
		}

		/// <summary>
		/// On leaving, the alert cancel thread is stopped, and the stored dialog labels are reset
		/// to OK, Cancel and the not-saved message before the base handler runs.
		/// </summary>
		protected override void OnDisappearing()
		{
			((App)Application.Current).QuitAlertCancelThread();
			storeLabel =
							R.String(() => Common.Ok);
			storecancelButton =
							R.String(() => Common.Cancel);
			modaloverlayoutTXT =
							R.String(() => Error.TRANSFERNOTSAVED);
			base.OnDisappearing();
		}

		/// <summary>
		/// Updates both the schedule and selectedStartDate. Toggle rows chosen later copy
		/// selectedStartDate back into StartDate.
		/// </summary>
		public void SelectDate(DateTime selectedDate)
		{
			StaticData.AddTransferSchedule.StartDate = selectedDate;
			selectedStartDate = selectedDate;
			setGlobalSelectedDateTime(selectedDate);
			dateText.String = selectedDate.ToString(StaticData.FullDateFormat);
			// whenText is derived from the StartDate assigned a few lines above.
			whenText.String = GetDateEndingString(StaticData.AddTransferSchedule.StartDate);
		}

		/// <summary>
		/// Replaces the schedule's amount, hides the duration area, shows the formatted total and
		/// resets StaticData.StartDateWhenUnlocked to DateTime.MinValue.
		/// </summary>
		public void SetAmount(decimal amount)
		{
			StaticData.AddTransferSchedule.XferAmt = new Amount(amount);

			durationStackLayout.IsVisible = false;
			totalText.String = FO.IFormat(amount);
			StaticData.StartDateWhenUnlocked = DateTime.MinValue;
		}

		private void Init()
		{
			// A local function that lets btnToolTipTap's command call toolTipTapPress.
			void toolTipTapCommand()
			{
				toolTipTapPress();
			}

			// TransactionFrequency is compared with fixed English literals. Any other value leaves
			// the tooltip text as it was.
			if (StaticData.TransactionFrequency == "Monthly")
			{
				toolTipTapText(R.String(() => Common.Monthly));
			}
			else if (StaticData.TransactionFrequency == "Weekly")
			{
				toolTipTapText(R.String(() => Common.Weekly));
			}
			else if (StaticData.TransactionFrequency == "Quarterly")
			{
				toolTipTapText(R.String(() => Common.Quarterly));
			}
			else if (StaticData.TransactionFrequency == "One Time Only")
			{
				toolTipTapText(R.String(() => Common.OneTimeOnly));
			}

			saveTap.Command = new Command(async () =>
			{
				// BillPayEdited picks whether the bill-pay or the general frequency string becomes
				// TransferFrequencyStringNoAPI.
				if (StaticData.BillPayEdited == true)
				{
					StaticData.TransferFrequencyStringNoAPI = StaticData.TransferFrequencyStringBillPay;
				}

				else
				{
					StaticData.TransferFrequencyStringNoAPI = StaticData.TransferFrequencyString;
				}

				if (StaticData.BillPayEdited == true)
				{
					StaticData.TransferFrequencyStringNoAPI = StaticData.TransferFrequencyStringBillPay;
				}

				else
				{
					StaticData.TransferFrequencyStringNoAPI = StaticData.TransferFrequencyString;
				}

				// Only a one-time-only frequency presses the tooltip. If
				// heightHorizontalStackLayout then has a height request of 0, the tooltip views
				// are hidden and the caret image is reset.
				if (StaticData.TransferFrequencyStringNoAPI == R.String(() => Common.OneTimeOnly))
				{
					toolTipTapPress();
					if (heightHorizontalStackLayout.HeightRequest == 0)
					{
						toolTipHorizontalStackLayout.IsVisible = false;
						btnToolTipTap.Source = R.Image(() => "tooltipcarret64pt");
						viewToolTip.IsVisible = false;
						viewToolTipArrow.IsVisible = false;
					}
				}
			});

			btnToolTipTap.Command = new Command(() =>
			{
				toolTipTapCommand();
			});


		}

		/// <summary>
		/// Hides the tooltip and shows the sender's text. The sender must be a
		/// SelectionRows.BigToggleRowItemView, or the cast throws InvalidCastException.
		/// </summary>
		void RadioOptionSelected(object sender, EventArgs e)
		{
			viewToolTip.IsVisible = false;
			viewToolTipArrow.IsVisible = false;
			toolTipTapText(((SelectionRows.BigToggleRowItemView)sender).String);
		}
	}
}
