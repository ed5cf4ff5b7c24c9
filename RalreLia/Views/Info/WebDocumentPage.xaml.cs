// The web-page view (missing from the first commit): a terms, privacy or other bank document by its URL, bound to SytadorPrismWebPageViewModel.
using System.ComponentModel;
using RalreLia.ViewModels;
using Xamarin.Forms;

namespace RalreLia.Views.Info
{
    public partial class WebDocumentPage : ContentPage
    {
        public WebDocumentPage() { InitializeComponent(); }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is INotifyPropertyChanged vm)
                vm.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(SytadorPrismWebPageViewModel.Url)) Web.Source = new UrlWebViewSource { Url = ((SytadorPrismWebPageViewModel)s).Url }; };
        }
    }
}

namespace RalreLia.Views.Info
{
    // The same view for the terms list's documents (its own view model: title and URL from the document).
    public class PdfViewerPage : WebDocumentPage { }
}
