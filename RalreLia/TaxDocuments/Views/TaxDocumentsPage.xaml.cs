/*
 * Top-level tax documents page whose content comes entirely from its compiled XAML, loaded by
 * InitializeComponent in the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Helpers;

namespace RalreLia.TaxDocuments.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaxDocumentsPage : BaseTopLevelPage
    {
        #region Constructors

        public TaxDocumentsPage() : base()
        {
            this.InitializeComponent();
        }

        #endregion Constructors
    }
}
