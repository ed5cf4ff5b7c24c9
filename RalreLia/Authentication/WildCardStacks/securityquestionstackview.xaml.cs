/*
 * Content view built from compiled XAML that takes a continue command and the security question
 * text from its owner.
 */
using RalreLia.Helper;
using RalreLia.Model;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.WildCardStacks
{
	/// <summary>
	/// Security Question stack view
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SecurityQuestionStackView : ContentView
	{
		public AsyncCommand ContinueCommand { set; private get; }
		/// <summary>
		/// This set-only auto-property stores the assigned text but raises no change notification.
		/// </summary>
		public string SecurityQuestion { set; private get; }

		public SecurityQuestionStackView()
		{
			InitializeComponent();
		}
		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}
	}
}
