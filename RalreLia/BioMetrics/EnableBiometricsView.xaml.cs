/*
 * Hosts the enable-biometrics layout defined in its XAML. The constructor only loads that markup,
 * and assigning Command stores nothing in this class.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace RalreLia.BioMetrics
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class EnableBiometricsView : ContentView
    {
		
		public ICommand Command { set {
				
			}
		}
        public EnableBiometricsView() {
            InitializeComponent();
        }


        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);
        }
	}
}
