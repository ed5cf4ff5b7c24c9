/*
 * Builds this dialog's layout in code, once, from the constructor. The page's content is a
 * vertical stack holding a two-row grid (a markdown header above a markdown description), then a
 * linked label whose terms link opens the statements terms page, then a plain grey paragraph. Each
 * text comes from a binding to a property of `StatementsNewUserPageViewModel`. Each binding takes
 * as its `Source` whatever `BindingContext` the page holds when the binding is created.
 */
using FFImageLoading.Svg.Forms;
using Markdig;
using RalreLia.Controls;
using RalreLia.CustomRenderers.Labels;
using RalreLia.Helpers;
using RalreLia.Services;
using RalreLia.Statements.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Statements.Views
{
    public class StatementsNewUserPage : SytadorDialogPage
    {
        public StatementsNewUserPage()
        {
            // The whole view tree is created here, so every binding below is set up while the
            // constructor is still running.
            this.BuildBodyPage();
        }

        void BuildBodyPage()
        {
            StackLayout items = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
            };

            var scrollview = new ScrollView()
            {
                Padding = new Thickness(16)
            };

            Grid grid = new Grid();

            // Three equal star columns; both grid children span all three, so in effect the grid
            // stacks the header above the description at full width.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());

            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());

            var binondHeader = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsNewUserPageViewModel.ParagrapHeader)
            };

            var labelHeader = new ContentMarkdown
            {
                Style = (Style)SytadorBaseTheme.Current[SytadorStyles.MARKDOWNTITLE],
            };
            labelHeader.SetBinding(ContentMarkdown.MarkdownProperty, binondHeader);
            // The stack becomes the page content before it has any children; items added to it
            // below still show, in the order they are added.
            this.Content = items;

            var descriptionP1Binding = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsNewUserPageViewModel.Paragrap1)
            };

            LinkedLabel labelDes1 = new LinkedLabel
            {
                Style = SytadorBaseTheme.CreateLabelStyle(FontAttributes.Italic, NamedSize.Header, StyleThemed.GreyText),
            };

            // Only the "statements_terms" url is handled; a click on any other url falls through
            // the switch and does nothing.
            labelDes1.UrlClicked += (sender, e) =>
            {
                switch (e.Url)
                {
                    case "statements_terms":
                        // The push is not awaited, so the handler returns while navigation is
                        // still in progress.
                        Application.Current.MainPage.Navigation.PushAsync(new StatementsTermsPage("https://statements.example/mobile/content/estatement_terms.html"));
                        break;
                }
            };

            labelDes1.SetBinding(LinkedLabel.TextProperty, descriptionP1Binding);

            // Row 0 with a span of 3 puts the header across the whole first row.
            Grid.SetColumnSpan(labelHeader, 3);
            Grid.SetRow(labelHeader, 0);

            var bindingDes1 = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsNewUserPageViewModel.DescriptionParagrap1)
            };

            ContentMarkdown des1Markdow = new ContentMarkdown()
            {
                Style = (Style)SytadorBaseTheme.Current[SytadorStyles.MARKDOWN2],
            };

            des1Markdow.SetBinding(ContentMarkdown.MarkdownProperty, bindingDes1);

            Grid.SetRow(des1Markdow, 1);
            Grid.SetColumnSpan(des1Markdow, 3);

            grid.Children.Add(labelHeader);
            grid.Children.Add(des1Markdow);

            // The order of adding sets the order on screen: header and description first, then the
            // linked label, then the last paragraph.
            items.Children.Add(grid);
            items.Children.Add(labelDes1);

            var descriptionParagrap1Binding = new Binding()
            {
                Source = this.BindingContext,
                Path = nameof(StatementsNewUserPageViewModel.DescriptionParagrap2)
            };

            // `FontSize` and `TextColor` are set directly on the label, so they take precedence
            // over the same properties in the applied `Style`.
            Label descriptionParagraph1 = new Label
            {
                Style = SytadorBaseTheme.CreateLabelStyle(FontAttributes.None, NamedSize.Default, StyleThemed.GreyText),
                Margin = new Thickness(0, 0, 0, 24),
                FontSize = 18,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                TextColor = (Color)SytadorTheme.Current[SytadorStyles.GreyText],
            };

            descriptionParagraph1.SetBinding(Label.TextProperty, descriptionParagrap1Binding);
            items.Children.Add(descriptionParagraph1);
        }

        private async void OnLinkTapped(object senderx, string argx)
        {
        }
    }
}
