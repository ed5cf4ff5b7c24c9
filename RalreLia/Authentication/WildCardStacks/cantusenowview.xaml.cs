/*
 * Content view built from compiled XAML that accepts a cant-use command and its visibility flag
 * from its owner.
 */
using RalreLia.Helper;
using RalreLia.Model;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.WildCardStacks
{
	/// <summary>
	/// Cant use now view
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CantUseNowView : ContentView
	{
		/// <summary>
		/// These are readable only inside this class, so outside code can only assign them.
		/// </summary>
		public AsyncCommand CantUseCommand { set; private get; }
		public bool IsCantUseVisible { set; private get; }

		public CantUseNowView()
		{
			InitializeComponent();
		}
		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}
	}
}
