/*
 * Shows a customer's scheduled transfers and loads the details of each card on demand. Every
 * appearance, refresh, retry or cancellation goes through SchedulingApi.SearchAsync, with
 * GetTransferScheduledData as the callback. When SchedulingApi.Upcoming is empty, that callback
 * starts a second search, and SearchTransferHistory renders a placeholder and the last transfer
 * date. As a list item scrolls into view, ItemAppearing requests its detail, and
 * GetTransferDetailData swaps the card in pcGenericResult's "upcoming" set for a fuller one. The
 * per-item IsLoaded flag is what keeps each visible card from being fetched more than once.
 */
using Bank.Online.Transfer;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using XF.Controls;
using RalreLia.Banking;
using RalreLia.Controls;
using RalreLia.Controls.Results;
using RalreLia.Helpers;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.Transfers;
using System.Threading.Tasks;
using RalreLia.Resources;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms.Xaml;

namespace RalreLia.Transfers
{
    #region Scheduled Public
    public partial class ScheduleTransferPage : BaseMainPage, IApiGeneralError<TransferSearchResponse>, ILoadingSpinner
    {
        #region fields       

        #endregion
        #region properties

        #endregion

        public ScheduleTransferPage()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Both stay hidden until a search callback decides whether there is data to show.
            lblGenericMessage.IsVisible = false;
            svMainFrame.IsVisible = false;
           
            // These handlers drive the lazy detail loading: appearing fetches a card's detail, and
            // disappearing marks it for fetching again.
            lstTransfers.ItemAppearing += ListView_ItemAppearing;
            lstTransfers.ItemDisappearing += ListView_ItemDisappearing;
            lstTransfers.Refreshing += ListView_Refreshing;

            #region Calendar Settings
            // Every ThemeColor below sets Light and Dark to the same value, so the calendar looks
            // the same in either system theme.
            ThemeColor dayselectionBackgroundColor = new ThemeColor()
            {
                Light = Color.Transparent,
                Dark = Color.Transparent
            };
            CalendarBankingCustomView.SelectionBackgroundColor = dayselectionBackgroundColor;

            ThemeColor dayCellBackground = new ThemeColor()
            {
                Light = Color.FromHex("#0B1876"),
                Dark = Color.FromHex("#0B1876")
            };
            CalendarBankingCustomView.MonthViewSettings.DayCellPickerBackgroundColor = dayCellBackground;

            ThemeColor dayTextColor = new ThemeColor()
            {
                Light = Color.FromHex("#FFFFFF"),
                Dark = Color.FromHex("#FFFFFF")
            };
            CalendarBankingCustomView.MonthViewSettings.DayPickerTextColor = dayTextColor;

            CalendarBankingCustomView.MonthViewSettings.IndicatorFontFamily = "Lato-Medium";
            CalendarBankingCustomView.MonthViewSettings.IndicatorFontSize = 14;

            ThemeColor indicatorColor = new ThemeColor()
            {
                Light = Color.FromHex("#00BA1C"),
                Dark = Color.FromHex("#00BA1C")
            };
            CalendarBankingCustomView.MonthViewSettings.IndicatorColor = indicatorColor;

            // Same hue as the day cell background, with its alpha scaled to 0.15, so the body is a
            // faint tint of the selection colour.
            ThemeColor calendarBodyBackgroundColor = new ThemeColor()
            {
                Light = Color.FromHex("#0B1876").MultiplyAlpha(0.15),
                Dark = Color.FromHex("#0B1876").MultiplyAlpha(0.15)
            };
            CalendarBankingCustomView.MonthViewSettings.CalendarBodyBackgroundColor = calendarBodyBackgroundColor;
            #endregion

            #region Weekday Calendar Settings
            // Reuses the day text and indicator ThemeColor instances from the month calendar, so
            // both calendars share these colours.
            WeekdayCalendarBankingCustomView.MonthViewSettings.WeekDayTextColor = dayTextColor;
            WeekdayCalendarBankingCustomView.MonthViewSettings.IndicatorFontFamily = "Lato-Medium";
            WeekdayCalendarBankingCustomView.MonthViewSettings.IndicatorFontSize = 14;
            WeekdayCalendarBankingCustomView.MonthViewSettings.IndicatorColor = indicatorColor;
            #endregion
        }

        #region model methods

        #region base overrides

        /// <summary>
        /// ShowLoading also starts the search, so the list is refetched each time the page becomes
        /// visible.
        /// </summary>
        protected override void OnAppearing()
        {
            ShowLoading();
        }
        #endregion
        #region transfer scheduled data

        /// <summary>
        /// Search callback for upcoming transfers. It reads SchedulingApi.Upcoming rather than the
        /// response argument, and it always re-adds the "upcoming" result set.
        /// </summary>
        internal void GetTransferScheduledData(Api<TransferSearchResponse> message, TransferSearchResponse response)
        {
            StopLoading();
            // Computed before AddResult so that the same value drives both the visibility flags
            // and the fallback decision below.
            bool isVisible = SchedulingApi.Upcoming.Any();
            pcGenericResult.AddResult("upcoming", SchedulingApi.Upcoming, UIResultController.TransferCardTemplate);

            pcGenericResult.IsVisible = isVisible;
            svMainFrame.IsVisible = isVisible;

            // With upcoming items present the page is done. Otherwise an empty query runs and its
            // result goes to SearchTransferHistory.
            if (isVisible)
                return;
            var query = new TransferQuery();
            SchedulingApi.SearchAsync(query, SearchTransferHistory);
        }
        #endregion
        #region transfer history data

        internal void SearchTransferHistory(Api<TransferSearchResponse> message, TransferSearchResponse response)
        {
            StopLoading();
            // The placeholder is added on every call. Only when the response has tasks does a
            // second line show the first task's ProcessDate in MM/dd/yyyy form.
            pcGenericResult.AddResult("[No Scheduled Transfers]");
            if (response.Tasks.Any())
                pcGenericResult.AddResult($"Last transfer date: {response.Tasks.First().ProcessDate:MM/dd/yyyy}");

            pcGenericResult.IsVisible = true;
            svMainFrame.IsVisible = true;
        }

        internal void GetSummaryData()
        {
            // The range shown runs from a date derived from now by ApplyOffset up to today, with
            // both ends in long month-name form.
            var from = DateTime.Now.ApplyOffset(0, -3, -1);
            lblDateRange.Text = $"{from:MMMM dd, yyyy} to {DateTime.Now:MMMM dd, yyyy}";
        }
        #endregion
        #endregion
        #region private methods
        /// <summary>
        /// An async void event handler. Items that aren't UpcomingTransferModel, and cards already
        /// loaded, are skipped, so each visible card sends one detail request.
        /// </summary>
        async void ListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var model = e.Item as UpcomingTransferModel;
            if (model == null)
                return;
            if (model.IsLoaded)
                return;

            // model.Id must parse as an int, or int.Parse throws a FormatException inside this
            // handler. TaskId is narrowed to int.
            var request = new Api<TransferScheduleRequest>
            {
                Data = new TransferScheduleRequest
                {
                    BankReference = int.Parse(model.Id),
                    TaskId = (int)model.TaskId
                }
            };
            await SchedulingApi.GetTransferDetailAsync(request, GetTransferDetailData);
        }

        private void ListView_ItemDisappearing(object sender, ItemVisibilityEventArgs e)
        {
            // Clearing the flag means the card's detail is requested again the next time it
            // scrolls into view.
            if (e.Item is UpcomingTransferModel model)
            {
                model.IsLoaded = false;
            }
        }
        private void ListView_Refreshing(object sender, EventArgs e)
        {
            // Hides the detail labels and the frame. ShowLoading then starts a new search, and its
            // callback makes the frame visible again.
            lbl_TransferDetails.IsVisible = false;
            lbl_Schedule.IsVisible = false;
            svMainFrame.IsVisible = false;
            ShowLoading();
        }


        /// <summary>
        /// Detail callback for one card. It resolves the from and to accounts, normalises the
        /// frequency, marks the card loaded and replaces it with a richer model. A null response or
        /// null message only stops the spinner and offers a retry.
        /// </summary>
        internal void GetTransferDetailData(Api<TransferScheduleResponse> message, TransferScheduleResponse response)
        {
            if (response is null)
            {
                StopLoading();
                ShowTryAgain();
                return;
            }
            if (message is null)
            {
                StopLoading();
                ShowTryAgain();
                return;
            }

            AccountsCache cache = App.GetCache<AccountsCache>();
            // The request token carries the account list. If the token isn't a List<object>,
            // accounts is null.
            var accounts = message.Token as List<object>;
            response.Schedule.TransferFrom.ApplyAccount(cache, accounts);
            response.Schedule.TransferTo.ApplyAccount(cache, accounts);
            // Plain and expedited transfers are forced to Once, which later selects the calendar
            // icon instead of the recurring one.
            if (response.Schedule.ScheduleType == TransferType.Transfer ||
                response.Schedule.ScheduleType == TransferType.Expedited)
                response.Schedule.Schedule.Frequency = Bank.Online.Transfer.TransferFrequency.Once;
            // Marking the card loaded before the replace stops ItemAppearing from requesting it
            // again.
            var model = pcGenericResult.FindByKey(response.Schedule.BankReference.ToString());
            if (model is UpcomingTransferModel t)
            {
                t.IsLoaded = true;
            }
            // This query is used only below, when the replace reports failure.
            var query = new TransferQuery(new[]
            {
                response.Schedule.TransferFrom.WrapRepeat(),
                response.Schedule.TransferTo.WrapRepeat(),
                $"{response.Schedule.Schedule.Amount:N0}",
                response.Schedule.Schedule.Frequency.Format()
            });
            // The ReturnValue text is split on whitespace and must give at least three pieces, or
            // the indexing below throws. For "A B C", Title comes from FormatAmount on A with B,
            // Amount is B and StatusText is C.
            string finalDescription = message.ReturnValue.ToString();
            string[] resultPiece = finalDescription.Split();
            if (!(bool)pcGenericResult.ReplaceResult("upcoming", response.Schedule.BankReference.ToString(),
                new UpcomingTransferModel
                {
                    Title = resultPiece[0].FormatAmount(resultPiece[1]),
                    StatusText = resultPiece[2],
                    StatusIcon = response.Schedule.Schedule.Frequency switch
                    {
                        TransferFrequency.Once => "MyTransfersCalendarIcon.svg",
                        _ => "MyTransfersRecurringIcon.svg"
                    },
                    FromAccount = response.Schedule.TransferFrom.WrapRepeat(),
                    ToAccount = response.Schedule.TransferTo.WrapRepeat(),
                    Amount = $"{resultPiece[1]}",
                    TransferDate = $"{response.Schedule.Schedule.LastDate:MM/dd/yyyy}",
                    BankReference = response.Schedule.BankReference,
                    DisplayViewMore = true,
                    Id = response.Schedule.BankReference.ToString(),
                    Frequency = message.Data.Frequency.Format(),
                    Message = response.Schedule.Schedule.Memo,
                    TransferDateSchedule = response.Schedule.Schedule.FirstDate
                }))
            {
                // When the card couldn't be replaced, a fresh search passes the account list along
                // as its token, and the cached transfer JSON is cleared.
                SchedulingApi.SearchAsync(query, GetTransferScheduledData, accounts);
                TransferModelController.Instance.ClearJson();
            }
        }
        /// <summary>
        /// Reacts to a cancellation on the detail page by clearing the cached JSON and searching
        /// again.
        /// </summary>
        private void TdPage_TransferCancelled(object o, CancelTransferEventArgs e)
        {
            TransferModelController.Instance.ClearJson();
            ShowLoading();
            var query = new TransferQuery();
            SchedulingApi.SearchAsync(query, GetTransferScheduledData);
        }
        #endregion


        #region response

        /// <summary>
        /// Clears the spinner, offers a retry and logs the general error's ReturnValue.
        /// </summary>
        public void OnApiGeneralError(Api<TransferSearchResponse> message, TransferSearchResponse response)
        {
            StopLoading();
            ShowTryAgain();
            LogClient.TraceMessage($"Search General Error: {response.GeneralError.ReturnValue}");
        }

        /// <summary>
        /// Each call adds another recognizer to the label. After repeated errors, one tap runs
        /// TryAgain_Clicked once per recognizer.
        /// </summary>
        internal void ShowTryAgain()
        {
            var tgr = new TapGestureRecognizer();
            tgr.Tapped += TryAgain_Clicked;
            lblGenericMessage.IsVisible = true;
            lblGenericMessage.GestureRecognizers.Add(tgr);
        }

        /// <summary>
        /// The sender is the tapped label, which is hidden before the search restarts with the same
        /// callback as the first load.
        /// </summary>
        private void TryAgain_Clicked(object sender, EventArgs e)
        {
            var label = sender as Label;
            label.IsVisible = false;

            var query = new TransferQuery();
            LoadingSpinner.IsVisible = true;
            SchedulingApi.SearchAsync(query, GetTransferScheduledData);
        }

        public void StopLoading()
        {
            LoadingSpinner.IsVisible = false;
        }

        /// <summary>
        /// Both shows the spinner and starts the upcoming-transfers search, so every caller
        /// triggers a network request.
        /// </summary>
        void ShowLoading()
        {
            LoadingSpinner.IsVisible = true;
            var query = new TransferQuery();
            SchedulingApi.SearchAsync(query, GetTransferScheduledData);
        }
        #endregion
        #region Tab switch

        private async void TabSelectionChanged(object sender)
        {
            await Task.Delay(300);
        }

        /// <summary>
        /// After a short delay it shows the list, the history header and the date range, and hides
        /// the detail views.
        /// </summary>
        private async void FirstTabSelected(object sender, EventArgs e)
        {
            await Task.Delay(100);

            lbl_TransferDetails.IsVisible = false;
            grd_Details.IsVisible = false;

            pcGenericResult.IsVisible = true;
            deLblTransferHistory.IsVisible = true;
            lblDateRange.IsVisible = true;
        }

        /// <summary>
        /// Hides the list and the history header, then recomputes the summary date range text.
        /// </summary>
        private async void ThirdTabSelected(object sender, EventArgs e)
        {
            await Task.Delay(100);

            lbl_TransferDetails.IsVisible = false;
            grd_Details.IsVisible = false;

            deLblTransferHistory.IsVisible = false;
            lblDateRange.IsVisible = false;
            pcGenericResult.IsVisible = false;
            GetSummaryData();
        }
        #endregion
    }
    #endregion
}
