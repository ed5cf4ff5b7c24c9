/*
 * Builds a terms-acceptance screen in code: a titled web view showing the terms, above a bottom
 * bar that holds an agree button. BuildPage may be called more than once. The button, its bar and
 * the outer grid are created on the first call, then cleared and refilled on later calls.
 * Subclasses handle acceptance by overriding Next_BlockingClickedAsync, which the button's Clicked
 * event invokes.
 */
using RalreLia.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.Helpers
{
    public class BaseTermsAcceptPage : ContentPage
    {
        public string Nonce { set; get; }
        public string ServerURL { set; get; }

        private StackLayout _nextButtonLayout;
        private Button _nextButton;
        private Grid _mainContent;
        /// <summary>
        /// Starts false and nothing in this class changes it, so the shadow box built in BuildPage
        /// is added but stays hidden.
        /// </summary>
        bool groupBoxShadow = false;

        public BaseTermsAcceptPage()
        {
        }
        


        /// <summary>
        /// Each style and thickness is looked up by key in Application.Current.Resources; a missing
        /// key makes the dictionary indexer throw.
        /// </summary>
        public void BuildPage(string VerbageText, string TermsWebPageUri, Xamarin.Forms.Thickness BottomPlusShadowThickness, double BottomPlusHeightRequest, string AgreeButtonText = "", string CloseToolbarText = "", string HeaderText = "")
        {
            //MainContent
            var ScrollMainLayout = new StackLayout
            {

                HorizontalOptions= LayoutOptions.CenterAndExpand,
                VerticalOptions= LayoutOptions.CenterAndExpand,

                Padding = 20,
                Spacing = 15,
                Children =
                {
                    new Label()
                    {
                        Style=(Style)Application.Current.Resources["TileTitleLabelStyle"],
                        Text=AccountsEnum.TERMS_AND_CONDITIONS,
                        HorizontalTextAlignment=TextAlignment.Center
                    },
                    new BoxView
                    {
                        Style=(Style)Application.Current.Resources["CircleDarkView2xLine"]
                       
                    },
                    new Grid
                    {
                        Padding=new Thickness(0,20),
                        Children =
                        {
                            new WebView
                            {
                                // The terms are loaded from the given URI when the page displays,
                                // and the web view fills the height of its grid.
                                Source = new UrlWebViewSource { Url = TermsWebPageUri },
                                VerticalOptions = LayoutOptions.FillAndExpand
                            }
                        }
                    }
                }
            };

            //primary button background and shadow
            var backgroundBox = new BoxView
            {
                Style = (Style)Application.Current.Resources["PrimaryButtonBackground"]
            };

            var shadowBox = new BoxView
            {
                IsVisible = groupBoxShadow,
                Margin = (Thickness)Application.Current.Resources["PrimaryButtonBackgroundShaddow"],
                Style = (Style)Application.Current.Resources["BoxViewShadow"]
            };

            //button layout needs to be accessable with multiple viewModels
            if (_nextButtonLayout == null)
            {
                // Runs on the first call only, so repeated BuildPage calls never stack duplicate
                // Clicked handlers, and one tap reaches Next_BlockingClickedAsync once.
                _nextButton = new Button();
                _nextButton.Clicked += Next_BlockingClickedAsync;

                _nextButtonLayout = new StackLayout
                {
                    Spacing = 0,

                    VerticalOptions = LayoutOptions.EndAndExpand,
                    HorizontalOptions = LayoutOptions.Fill,
                    Margin = new Thickness(10, 0)
                };
            }
            else
            {
                // Later calls reuse the same bar and button, so the old children are removed
                // before being re-added below.
                _nextButtonLayout.Children.Clear();
            }

            // Margin and height are reapplied on every call, so the latest arguments win even when
            // the bar is reused.
            _nextButtonLayout.Margin = BottomPlusShadowThickness;
            _nextButtonLayout.HeightRequest = BottomPlusHeightRequest;

            _nextButton.Text = AgreeButtonText;
            _nextButton.Style = (Style)Application.Current.Resources["PrimaryButtonStyle"];
            // Children stack vertically in the order shadow, button row, background box.
            _nextButtonLayout.Children.Add(shadowBox);
            var buttonLayout = new StackLayout
            {
                Padding = new Thickness(0, 20, 0, 25),
                Children =
                        {
                            _nextButton
                        }
            };

            _nextButtonLayout.Children.Add(buttonLayout);
            _nextButtonLayout.Children.Add(backgroundBox);

            // Row 0 is star-sized and takes all remaining height for the content; row 1 is Auto
            // and sizes to the button bar.
            if (_mainContent == null)
            {
                _mainContent = new Grid() { BackgroundColor = Color.White };
                _mainContent.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1, GridUnitType.Star),
                });
                _mainContent.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star),
                });
                _mainContent.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Auto,
                });

                _mainContent.Children.Add(ScrollMainLayout);
                // Add(view, 0, 1) places the bar at column 0, row 1; the content, added without a
                // position, lands in row 0.
                _mainContent.Children.Add(_nextButtonLayout, 0, 1);
            }
            else
            {
                // On a rebuild the grid keeps its row and column definitions, and only its
                // children are replaced.
                _mainContent.Children.Clear();
                _mainContent.Children.Add(ScrollMainLayout);
                _mainContent.Children.Add(_nextButtonLayout, 0, 1);
            }

            Content = _mainContent;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Empty virtual hook; nothing in this class subscribes it to an event.
        /// </summary>
        public virtual void Toolbar_BlockingClickedAsync(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Empty hook bound to the agree button's Clicked event; a subclass overrides it to act on
        /// acceptance.
        /// </summary>
        public virtual void Next_BlockingClickedAsync(object sender, System.EventArgs e)
        {
        }
    }
}
