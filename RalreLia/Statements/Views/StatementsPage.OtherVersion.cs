/*
 * Builds a statements page whose content comes from the app-wide account state and from view-model
 * text bindings. Each time the page appears, it calls GetEnrollmentSummaryStatus, which hands
 * AppState.AccountCollection to BuildPage; any exception there is caught and discarded.
 * BuildContent stacks a markdown header, a link-aware label, a markdown description, a grey label
 * and an action button, all bound by path to the view model held in BindingContext. Tapping the
 * terms link opens StatementsTermsPage. OnApiGeneralError detaches itself from the API object
 * before doing anything else.
 */
using System;
using FFImageLoading.Svg.Forms;
using Markdig;
using RalreLia.Controls;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Helpers;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.Statements.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bank.Online.Accounts.Statements;
using Bank.Online.Accounts;
using Bank.Online;

namespace RalreLia.Statements.Views
{
    /// <summary>
    /// The page can be registered as the general-error handler for OnlineSummaryResponse calls and
    /// as a loading-spinner owner, through the two interfaces it implements.
    /// </summary>
    public class StatementsPage : BaseMainPage, IApiGeneralError<OnlineSummaryResponse>, ILoadingSpinner
    {
        public StatementsPage()
        {
        }

        protected override void OnAppearing()
        {
            // Both arguments are null because GetEnrollmentSummaryStatus never reads them.
            // Rebuilding here means the page reflects the current account state on every
            // appearance, not only the first one.
            this.GetEnrollmentSummaryStatus(null, null);
        }

        /// <summary>
        /// The message and response parameters are not read. Only AppState.AccountCollection feeds
        /// the page, so this method can be called directly with nulls or from a response callback
        /// with the same effect.
        /// </summary>
        internal void GetEnrollmentSummaryStatus(RalreLia.Services.Api<EStatementSummaryResponse> message, EStatementSummaryResponse response)
        {
            try
            {
                this.BuildPage(AppState.AccountCollection);
            }
            catch (Exception ex)
            {
            }
        }

        void BuildPage(BankAccountCollection accounts)
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        async void StatementTypeUpdated(RalreLia.Services.Api<EStatementUpdateResponse> message, EStatementUpdateResponse response)
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        public void OnApiGeneralError(RalreLia.Services.Api<OnlineSummaryResponse> message, OnlineSummaryResponse response)
        {
            // Unsubscribing first means a later general error raised by the same Api object no
            // longer reaches this page. Each subscription therefore triggers this handler at most
            // once.
            message.OnGeneralError -= this.OnApiGeneralError;
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        public void StopLoading()
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildContent()
        {
            // The binding Source is taken from BindingContext at this moment. The view model must
            // already be assigned before BuildContent runs, and a later BindingContext change will
            // not update these bindings.
            var binondHeader = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsViewModel.ParagrapHeader)
            };

            var labelHeader = new ContentMarkdown
            {
                Style = (Style)SytadorBaseTheme.Current[SytadorStyles.MARKDOWNTITLE],
            };
            labelHeader.SetBinding(ContentMarkdown.MarkdownProperty, binondHeader);

            var descriptionP1Binding = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsViewModel.Paragrap1)
            };

            LinkedLabel labelDes1 = new LinkedLabel
            {
                Style = SytadorBaseTheme.CreateLabelStyle(FontAttributes.None, NamedSize.Default, StyleThemed.Primary),
                FontSize = 16,
            };
            labelDes1.SetBinding(LinkedLabel.TextProperty, descriptionP1Binding);
            // Only the "statements_terms" key is handled. Any other URL the label reports falls
            // through the switch and nothing happens.
            labelDes1.UrlClicked += (sender, e) =>
            {
                switch (e.Url)
                {
                    case "statements_terms":
                        // The page is pushed onto the current navigation stack, so the back action
                        // returns the user to this statements page.
                        this.Navigation.PushAsync(new StatementsTermsPage("https://statements.example/mobile/content/estatement_terms.html"));
                        break;
                }
            };

            var bindingDes1 = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsViewModel.DescriptionParagrap1)
            };

            ContentMarkdown des1Markdow = new ContentMarkdown()
            {
                Padding = new Thickness(16, 16, 16, 0),
                Style = (Style)SytadorBaseTheme.Current[SytadorStyles.MARKDOWN2],
            };

            des1Markdow.SetBinding(ContentMarkdown.MarkdownProperty, bindingDes1);

            var descriptionParagrap1Binding = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsViewModel.DescriptionParagrap2)
            };

            // Values set directly here, such as FontSize 18 and the grey TextColor, take
            // precedence over the same properties in the created style. The 16-unit side padding
            // lines this text up with the markdown block above it.
            Label descriptionParagraph1 = new Label
            {
                Style = SytadorBaseTheme.CreateLabelStyle(FontAttributes.None, NamedSize.Button, StyleThemed.GreyText),
                Margin = new Thickness(0, 0, 0, 24),
                FontSize = 18,
                TextColor = (Color)SytadorTheme.Current[SytadorStyles.GreyText],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Padding = new Thickness(16, 12, 16, 0)
            };

            descriptionParagraph1.SetBinding(Label.TextProperty, descriptionParagrap1Binding);

            ActionButton tap1 = new ActionButton
            {
                HorizontalOptions = LayoutOptions.Fill,
                RoundCorners = true,
                Padding = new Thickness(16, 8, 16, 0)
            };

            // Tapping the button runs ConfirmSelectionCommand. If that command is null, the tap
            // does nothing.
            tap1.Command = this.ConfirmSelectionCommand;

            tap1.Text = AppResources.Accounts_Page_Get_Button;

            // Replacing Content discards any previous layout. The order of Children is the
            // top-to-bottom order on screen: header, linked text, markdown, grey text, then the
            // button.
            this.Content = new StackLayout
            {
                Children = { labelHeader, labelDes1, des1Markdow, descriptionParagraph1, tap1 }
            };
        }

        void OnAddAccountTapped(object a, EventArgs c)
        {
        }

        private async void OnEnrollDialogClosed(object a, SytadorDialogEventArgs c)
        {
        }

        void OnItemTapped(object a, EventArgs c)
        {
        }

        private void OnUrlClicked(object sender, UrlClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async void OnDialogClosed(object o, SytadorDialogEventArgs e)
        {
        }

        private async void OnStatementTypeToggled(object senderx, bool argx)
        {
        }

        private async void OnReceiptUploadToggled(object senderx, string argx)
        {
        }
    }
}
