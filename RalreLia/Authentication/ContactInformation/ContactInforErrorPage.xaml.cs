/*
 * Shows an error popup. The parameterless constructor loads the XAML layout. The title-and-text
 * constructor hands both strings to the base dialog, then builds the grid named panel in code: a
 * large icon glyph sits above a wrapped message. A tap handler closes the popup by removing it
 * from the popup navigation stack.
 */
using System;
using Enterprise;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Controls;
using RalreLia.Globalization;
using Xamarin.CommunityToolkit.Markup;
using Rg.Plugins.Popup.Extensions;

namespace RalreLia.Authentication.ContactInformation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactInforErrorPage : SytadorDialogPage
    {
        public ContactInforErrorPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs before this body. Its state, including Content used below, is
        /// set by then.
        /// </summary>
        public ContactInforErrorPage(string sTitle, string sText) : base(sTitle, sText)
        {
            this.panel.ColumnSpacing = 5;
            this.panel.RowSpacing = 5;
            this.panel.Margin = new Thickness(20, 20, 20, 20);
            this.panel.BackgroundColor = Colors.White;
            // Four rows: the first is fixed at 95 units so the enlarged icon has a steady height,
            // and the other three size to their content.
            this.panel.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = new GridLength(95, GridUnitType.Absolute) },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
            };
            this.panel.Padding = 0;
            // No row or column is given, so the Grid puts it at row 0, column 0. Its font size is
            // the platform default times 4, so a default of 14 gives 56.
            this.panel.Children.Add(new Label()
            {
                Text = "\ue139",
                FontSize = Xamarin.Forms.Device.GetNamedSize(Xamarin.Forms.NamedSize.Default, typeof(Label)) * 4,
                FontFamily = "CalsavexIcons-ws.ttf#CalsavexIcons-ws",
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Colors.WhitesmokeColor
            });
            // Goes in column 0, row 1, under the icon. Word wrap and 20-unit side margins keep
            // long messages inside the white panel.
            this.panel.Children.Add(new Label()
            {
                Margin = new Thickness(20, 0, 20, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center,
                Text = Content,
                FontSize = 18,
                TextColor = Colors.DarkBlackColor
            }, 0, 1);
        }

        /// <summary>
        /// Pops the topmost page off the popup navigation stack, which closes this dialog.
        /// </summary>
        public void Handle_Tapped(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }
    }
}
