/*
 * Builds the score tracker page from its XAML; on appearing, it runs only the base ContentPage
 * behavior and adds nothing of its own.
 */
using RalreLia.CreditScore.ViewModels;
using Xamarin.Forms;
using Syncfusion.SfChart.XForms;
using Syncfusion.Licensing;
using RalreLia.CreditScore.Models;

namespace RalreLia.CreditScore.Views
{
	public partial class MainScoreTrackerPage : ContentPage
	{
		public MainScoreTrackerPage ()
		{
			InitializeComponent ();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
	}
}
