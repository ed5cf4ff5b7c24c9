/*
 * Displays a table of options: a caller builds a TableRoot and passes it to LoadTableView, which
 * replaces the OptionsTable's current root.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Authentication.WildCardStacks
{
	/// <summary>
	/// SMS/Email stack view
	/// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSEmailStackView : ContentView
    {
		public SMSEmailStackView()
		{
			InitializeComponent();
		}

		public void LoadTableView(TableRoot tRoot)
		{	
			OptionsTable.Root = tRoot;
		}
	}
}
