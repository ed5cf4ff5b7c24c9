/*
 * Plain content page for viewing tax documents; its layout is defined in compiled XAML loaded by
 * the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.TaxDocuments.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaxDocumentsViewPage : ContentPage
    {
        public TaxDocumentsViewPage()
        {
            InitializeComponent();
        }
    }
}
