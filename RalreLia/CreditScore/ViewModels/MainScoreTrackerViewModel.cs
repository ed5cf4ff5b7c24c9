/*
 * Backs the main credit score screen. The constructor reads the score, its update date and up to
 * four positive and four negative factor texts from the ProviderService singleton into bindable
 * properties. It then picks a gauge image for the score and builds the tap commands. Most setters
 * go through SetProperty so bound views refresh, while the IsVisible properties are computed from
 * the backing fields each time they are read. Every tap command navigates by page name through
 * NavigationService except unenroll, which pushes a yes/no dialog whose OnComplete handler,
 * DecissionMade, performs the unenroll and navigates to a result or error page.
 */
using FFImageLoading.Svg.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Controls;
using RalreLia.CreditScore.Services;
using RalreLia.CreditScore.Views;
using Prism.Navigation;
using Prism.Services;

namespace RalreLia.CreditScore.ViewModels
{
    public partial class MainScoreTrackerViewModel : BaseCreditScoreViewModel
    {
        /// <summary>
        /// Gauge image chosen by SetCreditScore from the range the score falls in.
        /// </summary>
        ImageSource creditScoreImage;
        public ImageSource CreditScoreImage
        {
            get { return creditScoreImage; } set { SetProperty(ref creditScoreImage, value); }
        }

        ImageSource creditScoreHistoryImage;
        public ImageSource CreditScoreHistoryImage
        {
            get { return creditScoreHistoryImage; } set { SetProperty(ref creditScoreHistoryImage, value); }
        }

        string creditScoreValue;
        public string CreditScoreValue
        {
            get { return creditScoreValue; } set { SetProperty(ref creditScoreValue, value); }
        }

        /// <summary>
        /// Display text built in the constructor from the provider's update date, with a "Last
        /// updated:" prefix.
        /// </summary>
        string creditScoreUpdated;
        public string CreditScoreUpdated
        {
            get { return creditScoreUpdated; } set { SetProperty(ref creditScoreUpdated, value); }
        }

        /// <summary>
        /// Four positive factor slots; a null or empty slot is treated as absent by the matching
        /// IsVisiblePositiveFactor property.
        /// </summary>
        string positiveFactor1;
        public string PositiveFactor1
        {
            get { return positiveFactor1; } set { SetProperty(ref positiveFactor1, value); }
        }

        string positiveFactor2;
        public string PositiveFactor2
        {
            get { return positiveFactor2; } set { SetProperty(ref positiveFactor2, value); }
        }

        string positiveFactor3;
        public string PositiveFactor3
        {
            get { return positiveFactor3; } set { SetProperty(ref positiveFactor3, value); }
        }

        string positiveFactor4;
        public string PositiveFactor4
        {
            get { return positiveFactor4; } set { SetProperty(ref positiveFactor4, value); }
        }

        /// <summary>
        /// Four negative factor slots, handled the same way as the positive ones.
        /// </summary>
        string negativeFactor1;
        public string NegativeFactor1
        {
            get { return negativeFactor1; } set { SetProperty(ref negativeFactor1, value); }
        }

        string negativeFactor2;
        public string NegativeFactor2
        {
            get { return negativeFactor2; } set { SetProperty(ref negativeFactor2, value); }
        }

        string negativeFactor3;
        public string NegativeFactor3
        {
            get { return negativeFactor3; } set { SetProperty(ref negativeFactor3, value); }
        }

        string negativeFactor4;
        public string NegativeFactor4
        {
            get { return negativeFactor4; } set { SetProperty(ref negativeFactor4, value); }

        }

        /// <summary>
        /// Computed from the backing field on each read, so null and empty both count as no factor.
        /// </summary>
        public bool IsVisiblePositiveFactor1
        {
            get { return !string.IsNullOrEmpty(positiveFactor1); }
        }

        public bool IsVisiblePositiveFactor2
        {
            get { return !string.IsNullOrEmpty(positiveFactor2); }
        }

        public bool IsVisiblePositiveFactor3
        {
            get { return !string.IsNullOrEmpty(positiveFactor3); }
        }

        public bool IsVisiblePositiveFactor4
        {
            get { return !string.IsNullOrEmpty(positiveFactor4); }
        }

        public bool IsVisibleNegativeFactor1
        {
            get { return !string.IsNullOrEmpty(negativeFactor1); }
        }

        public bool IsVisibleNegativeFactor2
        {
            get { return !string.IsNullOrEmpty(negativeFactor2); }
        }

        public bool IsVisibleNegativeFactor3
        {
            get { return !string.IsNullOrEmpty(negativeFactor3); }
        }

        public bool IsVisibleNegativeFactor4
        {
            get { return !string.IsNullOrEmpty(negativeFactor4); }
        }

        /// <summary>
        /// True if at least one positive slot has text, so the view can hide the whole section. For
        /// example, only PositiveFactor3 set gives true, and all four empty gives false.
        /// </summary>
        public bool IsVisiblePositiveFactors
        {
            get
            {
                return IsVisiblePositiveFactor1 || IsVisiblePositiveFactor2 ||
                    IsVisiblePositiveFactor3 || IsVisiblePositiveFactor4;
            }
        }



        /// <summary>
        /// Same rule as IsVisiblePositiveFactors, applied to the four negative slots.
        /// </summary>
        public bool IsVisibleNegativeFactors
        {
            get
            {
                return IsVisibleNegativeFactor1 || IsVisibleNegativeFactor2 ||
                    IsVisibleNegativeFactor3 || IsVisibleNegativeFactor4;
            }
        }

        /// <summary>
        /// Each command is assigned once by InitializeCommands during construction; the setter
        /// raises a change notification so bindings pick up the instance.
        /// </summary>
        AsyncCommand positiveFactorTapCommand;
        public AsyncCommand PositiveFactorTapCommand
        {
            get { return positiveFactorTapCommand; } set { SetProperty(ref positiveFactorTapCommand, value); }
        }

        AsyncCommand negativeFactorTapCommand;
        public AsyncCommand NegativeFactorTapCommand
        {
            get { return negativeFactorTapCommand; } set { SetProperty(ref negativeFactorTapCommand, value); }
        }

        AsyncCommand learnAboutTapCommand;
        public AsyncCommand LearnAboutTapCommand
        {
            get { return learnAboutTapCommand; } set { SetProperty(ref learnAboutTapCommand, value); }
        }

        AsyncCommand unEnrollTapCommand;
        public AsyncCommand UnEnrollTapCommand
        {
            get { return unEnrollTapCommand; } set { SetProperty(ref unEnrollTapCommand, value); }
        }

        AsyncCommand faQTapCommand;
        public AsyncCommand FAQTapCommand
        {
            get { return faQTapCommand; } set { SetProperty(ref faQTapCommand, value); }
        }

        AsyncCommand termsTapCommand;
        public AsyncCommand TermsTapCommand
        {
            get { return termsTapCommand; } set { SetProperty(ref termsTapCommand, value); }
        }

        bool isHistoryVisible;
        public bool IsHistoryVisible
        {
            get { return isHistoryVisible; } set { SetProperty(ref isHistoryVisible, value); }
        }

        List<Models.ScoreValue> dataSource;
        public List<Models.ScoreValue> ScoreHistoryData
        {
            get { return dataSource; } set { SetProperty(ref dataSource, value); }
        }

        /// <summary>
        /// Can be set from outside but read only inside this class.
        /// </summary>
        public Xamarin.Forms.Page ParentPage
        {
            set;
            private get;
        }

        /// <summary>
        /// Each ProviderService value is read once here. A later change in the provider reaches the
        /// view only when these properties are set again, for example through SetCreditScore.
        /// </summary>
        public MainScoreTrackerViewModel():base()
        {
            PositiveFactor1 = ProviderService.Instance().PosFactor1;
            PositiveFactor2 = ProviderService.Instance().PosFactor2;
            PositiveFactor3 = ProviderService.Instance().PosFactor3;
            PositiveFactor4 = ProviderService.Instance().PosFactor4;

            NegativeFactor1 = ProviderService.Instance().NegFactor1;
            NegativeFactor2 = ProviderService.Instance().NegFactor2;
            NegativeFactor3 = ProviderService.Instance().NegFactor3;
            NegativeFactor4 = ProviderService.Instance().NegFactor4;

            // The "MMM dd, yyyy" pattern uses the current culture's abbreviated month names, with
            // a two-digit day and a four-digit year.
            CreditScoreUpdated = string.Format("Last updated: {0}",
                ProviderService.Instance().CreditScoreUpdateDate.ToString("MMM dd, yyyy"));

            SetCreditScore(ProviderService.Instance().CreditScoreValue,
                ProviderService.Instance().CreditScoreUpdateDate);

            InitializeCommands();

            GenerateScoreHistory();
        }

        void GenerateScoreHistory()
        {
        }


        /// <summary>
        /// Maps the score text to one of four gauge SVGs embedded in this assembly, each sized 90
        /// by 90. Null or empty text gets the fourth gauge; otherwise the parsed number picks one
        /// of the first three.
        /// </summary>
        public void SetCreditScore(string sValue, DateTime date)
        {
            int score;

            // TryParse leaves score at 0 when the text is not a whole number, so non-numeric text
            // such as "N/A" falls into the lowest range below.
            Int32.TryParse(sValue, out score );
            if (!string.IsNullOrEmpty(sValue))
            {
                CreditScoreValue = sValue;

                // Together the three branches cover every int. Scores of 580 and below get range 1
                // (580 gives range 1), 581 to 669 get range 2 (650 gives range 2), and 670 and
                // above get range 3 (670 gives range 3).
                if (score <= 580)
                {
                    CreditScoreImage = ImageSource.FromResource("RalreLia.CreditScore.Images.ScoreGaugeRange1.svg",
                        typeof(MainScoreTrackerViewModel).Assembly).WithSvgIconHeight(90).WithSvgIconWidth(90);

                }
                else if (score > 580 && score < 670)
                {
                    CreditScoreImage = ImageSource.FromResource("RalreLia.CreditScore.Images.ScoreGaugeRange2.svg",
                        typeof(MainScoreTrackerViewModel).Assembly).WithSvgIconHeight(90).WithSvgIconWidth(90);

                }
                else if (score >= 670)
                {
                    CreditScoreImage = ImageSource.FromResource("RalreLia.CreditScore.Images.ScoreGaugeRange3.svg",
                        typeof(MainScoreTrackerViewModel).Assembly).WithSvgIconHeight(90).WithSvgIconWidth(90);
                }
            }
            else
            {
                // The null or empty value is still stored so the score label is cleared along with
                // the gauge change.
                CreditScoreValue = sValue;

                CreditScoreImage = ImageSource.FromResource("RalreLia.CreditScore.Images.ScoreGaugeRange4.svg",
                        typeof(MainScoreTrackerViewModel).Assembly).WithSvgIconHeight(90).WithSvgIconWidth(90);
            }
        }

        void InitializeCommands()
        {
            // Both factor commands open the same ScoreFactorsView and differ only in the
            // ScoreFactor navigation parameter, Positive or Negative.
            PositiveFactorTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("ScoreFactorsView",
                    new NavigationParameters { { "ScoreFactor", "Positive" } });
            });

            NegativeFactorTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("ScoreFactorsView",
                    new NavigationParameters { { "ScoreFactor", "Negative" } });
            });

            FAQTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("ScoreTrackerFAQView");
            });

            TermsTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("ScoreTrackerLegal");
            });

            LearnAboutTapCommand = new AsyncCommand(async () =>
            {
                await NavigationService.NavigateAsync("LearnAboutScoreTracker");
            });

            // Unenroll does not act directly. It shows a yes/no dialog without a close button and
            // leaves the work to DecissionMade through OnComplete. A new dialog and a new
            // subscription are created on each tap.
            UnEnrollTapCommand = new AsyncCommand(async () =>
            {
                SytadorDialogEventArgs eventArgs = new SytadorDialogEventArgs
                {
                    Title = "Unenroll",
                    Message = "Are you sure you want to unenroll from Score Tracker?",
                    Type = SytadorDialogType.Error,
                    Buttons = DialogButtons.YesNo,
                    ShowCloseButton = false
                };

                var results = new SytadorDialog(eventArgs);

                results.OnComplete += DecissionMade;

                await PopupNavigation.PushAsync(results, false);
            });
        }

        /// <summary>
        /// Declared async void because it is an event handler. Within the Yes branch, failures from
        /// the service call or the navigation are handled by the catch below. Any other button does
        /// nothing.
        /// </summary>
        private async void DecissionMade(object o, SytadorDialogEventArgs ex)
        {
            if(ex.Button == ButtonClicked.Yes)
            {
                try
                {
                    // Only users not flagged as fake prepaid contact the service, and only when
                    // connectivity reports internet access. In every other case this step is
                    // skipped silently and the unenroll still continues locally.
                    if (!ProviderService.Instance().IsFakePrepaidUser)
                    {
                        if(Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
                            await ServiceProvider.GetClientAsync();
                    }

                    // The engaged flag is cleared before navigating, so it is already false even
                    // if the navigation below throws and the catch runs.
                    ProviderService.Instance().IsEngaged = false;

                    await NavigationService.NavigateAsync("ScoreTrackerUnEnrolledView");

                }
                catch
                {
                    // Connectivity is checked again when the failure occurs. With internet access
                    // the user goes to ScoreTrackerErrorFourView; without it, to
                    // ScoreTrackerExceptionView.
                    if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
                    {
                        await NavigationService.NavigateAsync("ScoreTrackerErrorFourView");
                    }
                    else
                    {
                        await NavigationService.NavigateAsync("ScoreTrackerExceptionView");
                    }
                }
            }
        }
    }
}
