/*
 * Content view built from compiled XAML that takes commands, a visibility flag and a message from
 * its owner through set-only properties. The string constructor loads the markup and then passes
 * its argument to Init.
 */
using RalreLia.Helper;
using RalreLia.Model;
using RalreLia.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.Extensions;

namespace RalreLia.Authentication.WildCardStacks
{
	/// <summary>
	/// Access code stack view
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccessCodeStackView : ContentView
    {
		/// <summary>
		/// Each of these properties has a public setter and a private getter, so callers can assign
		/// them but only this class can read them. Assigning one raises no change notification.
		/// </summary>
		public AsyncCommand ContinueCommand { set; private get; }
		public AsyncCommand CantUseCommand { set; private get; }
		public AsyncCommand ResendCodeCommand { set; private get; }
		public bool IsCantUseVisible { set; private get; }
		public string AccessMessage { set; private get; }

		public AccessCodeStackView()
		{
			InitializeComponent();
		}

		public AccessCodeStackView(string _type)
		{
			InitializeComponent();
			Init(_type);
		}

		private void Init(string _type)
		{
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}
	}
}
