/*
 * Content view built from compiled XAML that takes a continue command and new and confirmed
 * password strings from its owner.
 */
using RalreLia.Helper;
using RalreLia.Model;
using RalreLia.Services;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RalreLia.Authentication.WildCardStacks
{
	/// <summary>
	/// Change password stackview
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChangePasswordStackView : ContentView
	{
		public AsyncCommand ContinueCommand { set; private get; }
		/// <summary>
		/// Both strings are stored as given, with no check here that they match or are non-null.
		/// </summary>
		public string NewPassword { set; private get; }
		public string ConfirmPassword { set; private get; }

		public ChangePasswordStackView()
		{
			InitializeComponent();
		}
		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}
	}
}
