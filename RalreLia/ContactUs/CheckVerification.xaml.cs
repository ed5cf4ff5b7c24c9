/*
 * Builds a verification page for a lost or stolen card, with one button that opens an external
 * lost-or-stolen site in the device's default handler, localized to English or Spanish. The
 * constructor creates the back control, the illustration and the button, wires the click handler,
 * and places everything in a grid of two star rows around a fixed 61-unit row. The navigation bar
 * is hidden, so the tappable image inside the content is the page's own way to pop. Unlike the
 * bound text on neighbouring pages, both labels here show fixed resource strings.
 */
using System;
using RalreLia.Commons;
using RalreLia.Controls.Themes;
using RalreLia.Resources;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using static Xamarin.CommunityToolkit.Markup.GridRowsColumns;
using static Xamarin.Forms.Grid;

namespace RalreLia.ContactUs
{
    public class CheckVerification : ContentPage
    {
        public CheckVerification()
        {
            Title = AppResource.AccountInformationTitle;
            
            NavigationPage.SetHasBackButton(this, false);
            var tcFaceImage = new TouchableImage()
            {
                ImageStyle = AppContext.ActiveTheme.Value.OvalBackButton,
                Command = new Command(() => Navigation.PopAsync()),
            };
            
            // The icon is picked once, from the app-wide dark-mode flag at construction: dark mode
            // gives "wnbwomanblack.png", otherwise "wnbwomanwhite.png"; a later theme switch does
            // not change it.
            NavigationPage.SetTitleIconImageSource(this, (AppContext.IsDarkModeEnabled) ? "wnbwomanblack.png" : "wnbwomanwhite.png");
            NavigationPage.SetHasNavigationBar(this, false);

            // Look comes wholly from the theme's style; CenterAndExpand lets the image take spare
            // vertical space in its container and sit centered in it.
            var faceImage = new Image
            {
                Style = AppContext.ActiveTheme.Value.LandingPageWomanStyle,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // Goes in the fixed 61-unit middle row; FillAndExpand stretches it across the grid's
            // width.
            var btnGoToSYMEREXWebsite = new Button()
            {
                Text = AppResource.LostStolenSYMEREXButtonTitle,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = AppContext.ActiveTheme.Value.BlueButtonStyle,
                AutomationId = AppConstant.BtnGotoLostOrStolen,
            };

            btnGoToSYMEREXWebsite.Clicked += async (__, _) =>
            {
                // Defaults to "en-us"; only a Language of "Spanish" in any casing switches it to
                // "es-us", so "English" and "French" both give "en-us". Language must not be null,
                // since Equals is called on it.
                var defaultLang = "en-us";
                if (AppContext.UserSettings.Language.Equals("Spanish", StringComparison.OrdinalIgnoreCase))
                    defaultLang = "es-us";

                // The external path format receives one argument, the language code, as
                // placeholder 0.
                await Xamarin.Essentials.Launcher.OpenAsync(string.Format(AppConstant.SYMEREXLostOrStolenExternalPath, defaultLang));
            };

            BackgroundColor = AppContext.ActiveTheme.Value.ApplicationBackgroundColor;

            // Margin (0, 64) adds 64 above and below with no side margin. Rows are Star, 61, Star
            // with the Grid's default row spacing of 6, so an 800-high page leaves 800 - 128 - 61
            // - 12 = 599, split as 299.5 for the content row and 299.5 for the empty last row.
            var mainGrid = new Grid
            {
                Margin = new Thickness(0, 64),
                BackgroundColor = Color.Transparent,
                RowDefinitions = Rows.Define(
                    Star,
                    61,
                    Star
                    ),
                    Children =
                    {
                            new StackLayout()
                            {

                                // No Row is set on this stack, so it lands in row 0, the upper
                                // star row, where header, text and illustration share that height.
                                Padding = new Thickness(16),
                                Children =
                                {
                                    new StackLayout
                                    {
                                        BackgroundColor = AppContext.ActiveTheme.Value.TransparentCardBackgroundColor,
                                        VerticalOptions = LayoutOptions.Start,
                                        Children =
                                        {
                                            new MenuHeader().Bind(MenuHeader.MenuTitleProperty, nameof(ContactUsOptionsViewModel.MenuTitle))
                                                .Fill()
                                                .Center()
                                                .Invoke(menuView =>
                                                {
                                                    menuView.FlyOutMode = Xamarin.Forms.FlyoutMode.Disabled;
                                                    menuView.BackgroundColor = Color.Transparent;
                                                }),
                                            tcFaceImage.Start().CenterVertical(),

                                        }
                                    },

                                    new StackLayout
                                    {
                                        BackgroundColor = AppContext.ActiveTheme.Value.TransparentCardBackgroundColor,
                                        Padding = new Thickness(0,0,0, 24),
                                        Children =
                                        {
                                            new Label()
                                            {
                                                // Both labels center their text here, and FontSize
                                                // 28 overrides any size from the applied style.
                                                Text = AppResource.LostOrStolen,
                                                TextColor = AppContext.ActiveTheme.Value.DarkMidnightColor,
                                                FontSize = 28,
                                                Style = AppContext.ActiveTheme.Value.HeadlineLargeBoldStyle,
                                                HorizontalTextAlignment = TextAlignment.Center
                                            },
                                            new Label()
                                            {
                                                Text = AppResource.VerifyRequest,
                                                TextColor = AppContext.ActiveTheme.Value.Gray1Color,
                                                FontSize = 14,
                                                Style = AppContext.ActiveTheme.Value.BodyRegularStyle,
                                                HorizontalTextAlignment = TextAlignment.Center
                                            }
                                        }
                                    },
                                    new Grid {
                                        VerticalOptions = LayoutOptions.Fill,
                                        Margin = new Thickness(0, 0, 0, 124),
                                        Children =
                                        {
                                            faceImage.Center().CenterVertical()
                                        }
                                    }
                                }
                            },
                            btnGoToSYMEREXWebsite.Row(1),
                    }
            };

            Content = mainGrid;
        }
    }
}
