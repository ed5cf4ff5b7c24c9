/*
 * Loan application page built in code. The constructor runs after BaseMainPage's shimmer setup. It
 * lays out a four-column grid whose bottom row holds a hidden two-by-two grid with one placeholder
 * label, and it wraps that grid in a stack layout as the page content.
 */
using System;
using RalreLia.Helpers;
using RalreLia.Loans.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Loans.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class LoanApplicationPage : BaseMainPage
    {
        public LoanApplicationPage()
        {
            BuildPage();

        }

        /// <summary>
        /// The body is empty and base is not called, so the appearing logic of BaseTopLevelPage,
        /// including its token-expiry check, does not run for this page.
        /// </summary>
        protected override void OnAppearing()
        {
        }

        private void BuildPage()
        {
            // Captured once at construction; DialogCancelClicked closes over this value rather
            // than any later BindingContext.
            var vm = ((LoansPageViewModel)BindingContext);

            // Two equal rows and two equal columns, with the label at column 0, row 0. The whole
            // grid starts hidden, so nothing in it shows until IsVisible is set.
            Grid sfGridBottom = new Grid()
            {
                RowSpacing = 0.5,
                ColumnSpacing = 0.5,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                },
                ColumnDefinitions =
                 {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                 },
                Children =
                {
                    {new Label(){Text="Top Subtitle",LineBreakMode = LineBreakMode.WordWrap,HorizontalOptions = LayoutOptions.Center}, 0,0}
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                IsVisible = false
            };
            


           void DialogCancelClicked(object a, EventArgs c)
            {
                vm.ShowCoBarrowerPopUpAlert = false;
            }

            // Star heights of 0.1, 1 and 0.2 split the height out of 1.3 parts, about 7.7%, 76.9%
            // and 15.4%. The four columns each take a quarter of the width, and the hidden grid
            // sits at column 0, row 2.
            Grid mainLayout = new Grid()
            {
                RowSpacing = 0.5,
                ColumnSpacing = 0.5,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(0.1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.2, GridUnitType.Star) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                Children =
                {
                    {sfGridBottom ,0,2 },
                    
                },
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,

                Children =
                {
                     mainLayout,
                }
            };

        }
    }
}
