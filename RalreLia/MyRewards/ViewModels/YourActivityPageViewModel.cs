/*
 * Turns an AccountRewards model into chart series for the rewards activity view. Two doughnuts
 * split the earned and paid totals into opportunity, engagement and partner segments; four bars
 * compare earned with remaining eligible and paid with unpaid, scaled to ScreenWidth. Two commands
 * accept chart data lists from the view and replace the doughnut series on the main thread. Two
 * other commands show the terms popup and hand off to online banking. AccountRewards must be set
 * before any chart command or populate method runs, because each of them reads its totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bank.Online;
using Bank.Online.Accounts;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms.Internals;
using RalreLia.AccountServices;
using RalreLia.MyRewards.Models;
using RalreLia.Resources;
using RalreLia.ViewModels;
using RalreLia.Views;
using Prism.Navigation;
using System.Threading.Tasks;
using RalreLia.Views.Components;
using ResourceService = RalreLia.ViewModels.ResourceService;


namespace RalreLia.MyRewards.ViewModels
{
    /// <summary>
    /// Each series property notifies through the base class's SetProperty, so swapping a whole
    /// ChartSerie redraws the bound chart.
    /// </summary>
    public class YourActivityPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the paid doughnut (Id "Paid"); PaidChartRenderedCommand and PopulateDoughnutSeries
        /// both set it.
        /// </summary>
        ChartSerie _fullDoughnutSeries;
        public ChartSerie FullDoughnutSeries
        {
            get => _fullDoughnutSeries;
            set => SetProperty(ref _fullDoughnutSeries, value);
        }

        /// <summary>
        /// Holds the earned doughnut (Id "Earned"); EarnedChartRenderedCommand and
        /// PopulateDoughnutSeries both set it.
        /// </summary>
        ChartSerie _rewardsDoughnutSeries;
        public ChartSerie RewardsDoughnutSeries
        {
            get => _rewardsDoughnutSeries;
            set => SetProperty(ref _rewardsDoughnutSeries, value);
        }

        /// <summary>
        /// The four bar series come in two pairs, earned with remaining eligible and paid with
        /// unpaid, and each pair shares one width scale.
        /// </summary>
        ChartSerie _earnedBarSeries;
        public ChartSerie EarnedBarSeries
        {
            get => _earnedBarSeries;
            set => SetProperty(ref _earnedBarSeries, value);
        }

        ChartSerie _remainEligibleBarSeries;
        public ChartSerie RemainEligibleBarSeries
        {
            get => _remainEligibleBarSeries;
            set => SetProperty(ref _remainEligibleBarSeries, value);
        }

        ChartSerie _paidBarSeries;
        public ChartSerie PaidBarSeries
        {
            get => _paidBarSeries;
            set => SetProperty(ref _paidBarSeries, value);
        }

        ChartSerie _unPaidBarSeries;
        public ChartSerie UnPaidBarSeries
        {
            get => _unPaidBarSeries;
            set => SetProperty(ref _unPaidBarSeries, value);
        }

        /// <summary>
        /// Source of every total used here. Nothing in this class assigns it, so it must be set
        /// from outside.
        /// </summary>
        AccountRewards _accountRewards;

        public AccountRewards AccountRewards
        {
            get => _accountRewards;
            set => SetProperty(ref _accountRewards, value);
        }

        /// <summary>
        /// Both rendered commands expect a List&lt;ChartData&gt; argument and ignore anything else.
        /// </summary>
        AsyncCommand<object> _earnedChartRenderedCommand;
        public AsyncCommand<object> EarnedChartRenderedCommand
        {
            get => _earnedChartRenderedCommand;
            set => SetProperty(ref _earnedChartRenderedCommand, value);
        }

        AsyncCommand<object> _paidChartRenderedCommand;
        public AsyncCommand<object> PaidChartRenderedCommand
        {
            get => _paidChartRenderedCommand;
            set => SetProperty(ref _paidChartRenderedCommand, value);
        }

        AsyncCommand _termCommand;
        public AsyncCommand TermCommand
        {
            get => _termCommand;
            set => SetProperty(ref _termCommand, value);
        }

        AsyncCommand _onlineBankingCommand;
        public AsyncCommand OnlineBankingCommand
        {
            get => _onlineBankingCommand;
            set => SetProperty(ref _onlineBankingCommand, value);
        }

        /// <summary>
        /// The code in this class never sets it.
        /// </summary>
        bool _isLoaded;
        public bool IsLoaded
        {
            get => _isLoaded;
            set => SetProperty(ref _isLoaded, value);
        }

        /// <summary>
        /// Width in screen units that the bar widths are scaled to. With a value of 0, every bar
        /// width is 0.
        /// </summary>
        double _screenWidth;
        public double ScreenWidth
        {
            get => _screenWidth;
            set => SetProperty(ref _screenWidth, value);
        }

        /// <summary>
        /// Queries the consumer info, then builds the commands. No rewards or series are loaded
        /// here.
        /// </summary>
        public YourActivityPageViewModel()
        {
            Bank.Online.QueryResponses.IBankQueryResponseItem consumerInfo;
            var response = OnlineBank.Instance.GetConsumerInfo(out consumerInfo);
            InitializeCommands();
        }

        private void InitializeCommands()
        {
            // Keeps the segment list the view supplies, but recomputes the centre total from the
            // model.
            EarnedChartRenderedCommand = new AsyncCommand<object>(async (arg) =>
            {
                try
                {
                    // Any argument that is not a List<ChartData> leaves the series unchanged; any
                    // exception, such as a missing AccountRewards, is swallowed.
                    if (arg is List<ChartData> list)
                    {
                        // The total is the sum of the three earned parts. For example, 30 + 50 +
                        // 20 gives 100.
                        var rewardChartSeries = new ChartSerie()
                        {
                            Id = "Earned",
                            TotalCount = AccountRewards.TotalEarnedOpportunityReward + AccountRewards.TotalEarnedEngagementReward + AccountRewards.TotalEarnedPartnerReward,
                            ChartDatas = list
                        };

                        // Yields first, then queues the assignment on the main thread, because the
                        // bound property feeds a view.
                        await Task.Yield();
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() => RewardsDoughnutSeries = rewardChartSeries);
                    }
                    
                }
                catch
                {}
            });

            // Same pattern as the earned command, using the three paid totals and the Id "Paid".
            PaidChartRenderedCommand = new AsyncCommand<object>(async (arg) =>
            {
                try
                {
                    if (arg is List<ChartData> list)
                    {
                        await Task.Yield();
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() => FullDoughnutSeries = new ChartSerie() { Id = "Paid", TotalCount = AccountRewards.TotalPaidOpportunityReward + AccountRewards.TotalPaidEngagementReward + AccountRewards.TotalPaidPartnerReward, ChartDatas = list });
                    }
                    
                }
                catch
                { }
            });

            // Shows the rewards terms text in a popup.
            TermCommand = new AsyncCommand(() => DisplayPopupAlertAsync(Dictionary.REWARDS_TERMS_CONDITIONS));

            // Fetches online-banking accounts and, if any exist, moves on to the account tab page.
            // IsBusy is cleared in both the try and the finally, so it is reset even when the
            // fetch throws.
            OnlineBankingCommand = new AsyncCommand(async () => {
                IsBusy = true;
                try
                {
                var accounts = await OnlineBank.Instance.GetAccountsAsync();
                IsBusy = false;

                // The fetched list only decides whether to continue; the selection below takes
                // OnlineBanking.Instance's first account.
                if (accounts.Count() > 0)
                {
                    OnlineBanking.Instance.Select(OnlineBanking.Instance.Accounts.ElementAt(0));

                    // When IsSwitch is set, the account is selected but no navigation happens.
                    if (!CommonAppSettings.Instance.IsSwitch)
                    {
                        // Goes back one page only when the "PreviousScreenClosed" flag cannot be
                        // read and the out value is false. It then saves the flag as true, so
                        // later taps skip that step.
                        if(!ResourceService.TryGetValueAsync("PreviousScreenClosed", out bool isPrevClosed) && !isPrevClosed)
                        {
                            _ = await NavigationService.GoBackAsync();
                            await ResourceService.SaveValueAsync("PreviousScreenClosed", true);
                        }
                               
                        await NavigationService.NavigateAsync(nameof(AccountTabPageTest));
                    }
                }
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        /// <summary>
        /// Builds both doughnuts at once. A segment's Width is its percentage share divided by ten,
        /// so the three widths add up to 10 when the totals are floating-point.
        /// </summary>
        private void PopulateDoughnutSeries()
        {
            ChartSerie rewardChartSeries = new ChartSerie()
            {
                Id = "Earned",
                TotalCount = AccountRewards.TotalEarnedOpportunityReward + AccountRewards.TotalEarnedEngagementReward + AccountRewards.TotalEarnedPartnerReward,
                ChartDatas = new List<ChartData>()
                            {
                                new ChartData()
                                {
                                    // Earned example: with totals 30, 50 and 20, Opportunity is
                                    // 30/100*100/10 = 3, Engagement 5 and Partner 2. The three
                                    // earned totals form the denominator, so at least one must be
                                    // non-zero.
                                    Segment = "Opportunity",
                                    Color = "#FF1033CC",
                                    Count = $"${AccountRewards.TotalEarnedOpportunityReward:0,0}",
                                    Width = ((AccountRewards.TotalEarnedOpportunityReward/(AccountRewards.TotalEarnedOpportunityReward + AccountRewards.TotalEarnedEngagementReward + AccountRewards.TotalEarnedPartnerReward)) *100) / 10
                                },
                                new ChartData()
                                {
                                    Segment = "Engagement",
                                    Color = "#FFDE2128",
                                    Count = $"${AccountRewards.TotalEarnedEngagementReward:0,0}",
                                    Width = ((AccountRewards.TotalEarnedEngagementReward / (AccountRewards.TotalEarnedOpportunityReward + AccountRewards.TotalEarnedEngagementReward + AccountRewards.TotalEarnedPartnerReward)) *100) / 10
                                },
                                new ChartData()
                                {
                                    Segment = "Partner",
                                    Color = "#FF296197",
                                    Count = $"${AccountRewards.TotalEarnedPartnerReward:0,0}",
                                    Width = ((AccountRewards.TotalEarnedPartnerReward / (AccountRewards.TotalEarnedOpportunityReward + AccountRewards.TotalEarnedEngagementReward + AccountRewards.TotalEarnedPartnerReward)) *100) / 10}
                            }
            };

            // Assigned straight to the property, not through the main thread, so this method
            // should run on the UI thread.
            RewardsDoughnutSeries = rewardChartSeries;

            // The paid doughnut uses the same layout, colors and width rule, driven by the three
            // paid totals.
            ChartSerie chartSeries = new ChartSerie()
            {
                Id = "Paid",
                TotalCount = AccountRewards.TotalPaidOpportunityReward + AccountRewards.TotalPaidEngagementReward + AccountRewards.TotalPaidPartnerReward,
                ChartDatas = new List<ChartData>()
                            {
                                new ChartData()
                                {
                                    Segment = "Opportunity",
                                    Color = "#FF1033CC",
                                    Count = $"${AccountRewards.TotalPaidOpportunityReward:0,0}",
                                    Width = ((AccountRewards.TotalPaidOpportunityReward/(AccountRewards.TotalPaidOpportunityReward + AccountRewards.TotalPaidEngagementReward + AccountRewards.TotalPaidPartnerReward)) *100) / 10
                                },
                                new ChartData()
                                {
                                    Segment = "Engagement",
                                    Color = "#FFDE2128",
                                    Count = $"${AccountRewards.TotalPaidEngagementReward:0,0}",
                                    Width = ((AccountRewards.TotalPaidEngagementReward / (AccountRewards.TotalPaidOpportunityReward + AccountRewards.TotalPaidEngagementReward + AccountRewards.TotalPaidPartnerReward))*100) / 10
                                },
                                new ChartData()
                                {
                                    Segment = "Partner",
                                    Color = "#FF296197",
                                    Count = $"${AccountRewards.TotalPaidPartnerReward:0,0}",
                                    Width = ((AccountRewards.TotalPaidPartnerReward / (AccountRewards.TotalPaidOpportunityReward + AccountRewards.TotalPaidEngagementReward + AccountRewards.TotalPaidPartnerReward))*100) / 10
                                }
                            }
            };

            // The format "0,0" groups thousands and keeps at least two digits. For example, 1234.6
            // shows as "$1,235" and 5 as "$05" in a culture with comma grouping.
            FullDoughnutSeries = chartSeries;
        }

        /// <summary>
        /// Each bar's Width is its value divided by the pair's sum plus 5% of ScreenWidth, times
        /// ScreenWidth. For earned 40, remaining 60 and ScreenWidth 400, the divisor is 120, so the
        /// earned bar is about 133.3 and the remaining bar 200.
        /// </summary>
        private void PopulateBarSeries()
        {
            EarnedBarSeries = new ChartSerie()
            {
                Id = "Earned",
                TotalCount = AccountRewards.TotalEarnedReward,
                ChartDatas = new List<ChartData>()
                            {
                                new ChartData()
                                {
                                    // The earned bar always uses the filled color.
                                    Segment = "Earned",
                                    Color = "#FF8A9DBD",
                                    Count = $"${AccountRewards.TotalEarnedReward:0,0}",
                                    Width = (AccountRewards.TotalEarnedReward/(AccountRewards.TotalEarnedReward + AccountRewards.RemainingEligibleReward + ScreenWidth * 0.05 )) * ScreenWidth
                                }
                            }
            };

            RemainEligibleBarSeries = new ChartSerie()
            {
                Id = "RemainEligible",
                TotalCount = AccountRewards.RemainingEligibleReward,
                ChartDatas = new List<ChartData>()
                            {
                                new ChartData()
                                {
                                    // The remaining-eligible bar turns grey while anything is left
                                    // to earn. At 0 it takes the filled color, and its width is 0.
                                    Segment = "Remain Eligible",
                                    Color = AccountRewards.RemainingEligibleReward>0?"#FFC5C5C5":"#FF8A9DBD",
                                    Count = $"${AccountRewards.RemainingEligibleReward:0,0}",
                                    Width = (AccountRewards.RemainingEligibleReward/(AccountRewards.TotalEarnedReward + AccountRewards.RemainingEligibleReward+ ScreenWidth * 0.05 )) * ScreenWidth
                                }
                            }
            };

            PaidBarSeries = new ChartSerie()
            {
                Id = "Paid",
                TotalCount = AccountRewards.TotalPaidReward,
                ChartDatas = new List<ChartData>()
                            {
                                new ChartData()
                                {
                                    // The paid pair is scaled by TotalPaidReward plus
                                    // RemainingUnpaidReward, with the same 5% padding term.
                                    Segment = "Paid",
                                    Color = "#FF8A9DBD",
                                    Count = $"${AccountRewards.TotalPaidReward:0,0}",
                                    Width = (AccountRewards.TotalPaidReward/(AccountRewards.TotalPaidReward + AccountRewards.RemainingUnpaidReward+ ScreenWidth * 0.05 )) * ScreenWidth
                                }
                            }
            };

            UnPaidBarSeries = new ChartSerie()
            {
                Id = "UnPaid",
                TotalCount = AccountRewards.RemainingUnpaidReward,
                ChartDatas = new List<ChartData>()
                            {
                                new ChartData()
                                {
                                    // As with the remaining-eligible bar, the unpaid bar is grey
                                    // only while its amount is above 0.
                                    Segment = "UnPaid",
                                    Color =AccountRewards.RemainingUnpaidReward>0?"#FFC5C5C5": "#FF8A9DBD",
                                    Count = $"${AccountRewards.RemainingUnpaidReward:0,0}",
                                    Width = (AccountRewards.RemainingUnpaidReward/(AccountRewards.TotalPaidReward + AccountRewards.RemainingUnpaidReward +ScreenWidth * 0.05 )) * ScreenWidth
                                }
                            }
            };
        }
    }
}
