/*
 * Loading indicator page whose OnAppearing runs the base appearing logic inside a try block,
 * catching and discarding any exception so that no error leaves the method.
 */
using System;
using RalreLia.Controls;
using RalreLia.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Helpers
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoadingIndicatorPage1 : ContentPage
	{
		public LoadingIndicatorPage1()
		{
			InitializeComponent();
		}
		protected override void OnAppearing()
        {
			try
			{
				base.OnAppearing();
			}
			catch(Exception a)
            {

            }
        }
	}
}
