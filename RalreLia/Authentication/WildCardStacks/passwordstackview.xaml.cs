/*
 * Content view built from compiled XAML that takes a continue command and a code value from its
 * owner. Unlike its sibling views, it does not override OnPropertyChanged.
 */
using RalreLia.Helper;
using RalreLia.Model;
using RalreLia.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.WildCardStacks
{
	/// <summary>
	/// Password stackview
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordStackView : ContentView
    {
		public AsyncCommand ContinueCommand { set; private get; }
		public string CodeValue { set; private get; }

		public PasswordStackView()
		{
			InitializeComponent();
		}

	}
}
