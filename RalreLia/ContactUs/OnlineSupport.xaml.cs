/*
 * Builds an online-support page with two actions: one button opens a secure file viewer, the other
 * pushes the account-information page. The constructor creates the back control and both buttons,
 * wires their handlers, then stacks the menu header, the back image and a five-row grid of text,
 * spacers and buttons. The navigation bar is hidden, so the tappable image is the page's own way
 * back. Header title and detail text are bound, so they depend on the page's binding context.
 */
using System;
using RalreLia.Commons;
using RalreLia.Controls.Shared.SecureFileViewer;
using RalreLia.Controls.Themes;
using RalreLia.Resources;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using static Xamarin.CommunityToolkit.Markup.GridRowsColumns;
using static Xamarin.Forms.Grid;

namespace RalreLia.ContactUs
{
    public class OnlineSupport : ContentPage
    { 
        public OnlineSupport()
        {
            Title = AppResource.AccountInformationTitle;
            NavigationPage.SetHasBackButton(this, false);

            // Acts as the back button, calling PopAsync without waiting for it to complete.
            var tcFaceImage = new TouchableImage()
            {
                ImageStyle = AppContext.ActiveTheme.Value.OvalBackButton,
                Command = new Command(() => Navigation.PopAsync()),
            };

            NavigationPage.SetTitleIconImageSource(this, (AppContext.IsDarkModeEnabled) ? "wnbwomanblack.png" : "wnbwomanwhite.png");
            NavigationPage.SetHasNavigationBar(this, false);

            var btnContinue = new Button()
            {
                Text = AppResource.ContinueActionTitle,
                Style = AppContext.ActiveTheme.Value.BlueButtonStyle,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = AppConstant.BtnContinue,
            };

            btnContinue.Clicked += async (__, _) =>
            {
                // Pushes a new AccountInformation page; this page stays beneath it, so popping
                // there returns here.
                await Navigation.PushAsync(new AccountInformation());
            };

            // Sits alone in grid row 2 and, with FillAndExpand, spans the full grid width, unlike
            // Continue, which only gets half.
            var btnViewEFP = new Button()
            {
                Text = AppResource.ButtonTextViewEPF,
                Style = AppContext.ActiveTheme.Value.BlueButtonStyle,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = AppConstant.BtnViewEPF,
            };
            btnViewEFP.Clicked += async (__, _) =>
            {
                // BeginInvokeOnMainThread only queues the push and returns, so the click handler
                // finishes before the viewer appears, and the push itself runs on the UI thread.
                Device.BeginInvokeOnMainThread(async () => {
                    // Each tap constructs a separate SecureViewer, so repeated taps push one
                    // viewer per tap.
                    await Navigation.PushAsync(new SecureViewer(Constants.EFTValue, null, null, true));
                });
            };

            BackgroundColor = AppContext.ActiveTheme.Value.ApplicationBackgroundColor;

            var view = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = AppContext.ActiveTheme.Value.GhostWhiteColor,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new MenuHeader().Bind(MenuHeader.MenuTitleProperty, nameof(ContactUsOptionsViewModel.MenuTitle))
                        .Fill()
                        .Center()
                        .Invoke(menuView =>
                        {
                            // Here the menu header and back image are direct children of the outer
                            // vertical stack rather than inside a 100-unit strip, so each takes
                            // only its own height.
                            menuView.FlyOutMode = Xamarin.Forms.FlyoutMode.Disabled;
                            menuView.BackgroundColor = Color.Transparent;
                        }),
                    tcFaceImage.Start().CenterVertical(),



                    new Grid
                    {
                        RowSpacing = 24,
                        RowDefinitions = Rows.Define(
                            Auto,
                            24,
                            Auto,
                            16,
                            Auto
                        ),
                        Children =
                        {
                            new StackLayout
                            {
                                // Row 0 of five: with RowSpacing 24, the 24-unit spacer puts the
                                // EFP button 24 + 24 + 24 = 72 below this text, and the 16-unit
                                // spacer puts Continue 24 + 16 + 24 = 64 below that button.
                                BackgroundColor = AppContext.ActiveTheme.Value.TransparentCardBackgroundColor,
                                Spacing = 8,
                                Children =
                                {
                                    new Label()
                                    {
                                        Text = AppResource.LostOrStolen,
                                        TextColor = AppContext.ActiveTheme.Value.DarkMidnightColor,
                                        FontSize = 28,
                                        Style = AppContext.ActiveTheme.Value.HeadlineLargeBoldStyle,
                                        HorizontalTextAlignment = TextAlignment.Start
                                    },
                                    new Label()
                                    {
                                        TextColor = AppContext.ActiveTheme.Value.Gray1Color,
                                        FontSize = 14,
                                        Style = AppContext.ActiveTheme.Value.BodyRegularStyle,
                                        HorizontalTextAlignment = TextAlignment.Start
                                    }.Bind(Label.FormattedTextProperty, nameof(ContactUsLayoutViewModel.PageMessageDetail))
                                }
                            }.Row(0).Top().Start().Fill(),
                            new BoxView { Color = Color.Transparent, HeightRequest = 24 }.Row(1),
                            btnViewEFP.Row(2),
                            new BoxView { Color = Color.Transparent, HeightRequest = 16 }.Row(3),
                            new Grid(){
                                ColumnSpacing = 16,
                                RowDefinitions = Rows.Define(
                                        Auto),
                                ColumnDefinitions = Columns.Define(
                                        Star, Star),
                                Children =
                                {
                                    btnContinue.Row(0).Column(0)
                                }
                            }.Row(4)
                        }
                    }.Row(1).Fill().Start()
                }
            };

            Content = view;
        }
    }
}
