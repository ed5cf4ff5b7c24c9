/*
 * Backs the tax documents screen by holding the list of documents, the chosen item, two visibility
 * flags and four async commands. One flag is for the list box and the other for the no-documents
 * message. Property setters go through the SetProperty inherited from ViewModelBase, unlike the
 * plain model classes. The navigation service comes in through the constructor and is handed to
 * the base class.
 */
using System.Collections.ObjectModel;
using Core.Accounts.TaxDocuments.Form;
using Online.Consumer.TaxDocs.EStatement;
using Prism.AppModel;
using Prism.Events;
using Prism.Navigation;
using Syncfusion.ListView.XForms;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Enums;
using RalreLia.Extensions;
using RalreLia.Interfaces;
using RalreLia.SecurePin.SecurityPin;
using RalreLia.TaxDocuments.Models;
using RalreLia.ViewModels;
using RalreLia.ViewModels.Popups;

namespace RalreLia.TaxDocuments.ViewModels
{
    public class TaxDocumentsViewViewModel : ViewModelBase
    {
        #region Instance Members

        private readonly TaxDocumentsClient client;
        private TaxDocumentData _account;
        private TaxDocument selectedItem;
        /// <summary>
        /// Command fields are readonly, so they can only be assigned in the constructor. The item
        /// tap command takes the list view's selection-change arguments as its parameter.
        /// </summary>
        private readonly AsyncCommand<ItemSelectionChangedEventArgs> itemTapCommand;
        private readonly AsyncCommand closeCommand;
        private readonly AsyncCommand<string> callCommand;
        private readonly AsyncCommand onlineCommand;
        private bool boxVisible;
        private bool noTaxDocumentsFoundStackIsVisible;
        private ObservableCollection<TaxDocument> taxDocuments;
        #endregion

        #region Public Properties

        public TaxDocument SelectedItem
        {
            get { return selectedItem; }
            set { SetProperty(ref selectedItem, value); }
        }
        public AsyncCommand<ItemSelectionChangedEventArgs> ItemTapCommand => itemTapCommand;
        public AsyncCommand CloseCommand => closeCommand;
        public AsyncCommand<string> CallCommand => callCommand;
        public AsyncCommand OnlineCommand => onlineCommand;
        public bool BoxVisible
        {
            get { return boxVisible; }
            set { SetProperty(ref boxVisible, value); }
        }
        public bool NoTaxDocumentsFoundStackIsVisible
        {
            get { return noTaxDocumentsFoundStackIsVisible; }
            set { SetProperty(ref noTaxDocumentsFoundStackIsVisible, value); }
        }
        public bool ListViewIsVisible
        {
            get;
        }
        /// <summary>
        /// Replacing the whole collection goes through SetProperty. Adding or removing items on the
        /// existing ObservableCollection raises that collection's own change events instead.
        /// </summary>
        public ObservableCollection<TaxDocument> TaxDocuments
        {
            get { return taxDocuments; }
            set { SetProperty(ref taxDocuments, value); }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Any wiring of the readonly command fields has to be added in this body.
        /// </summary>
        public TaxDocumentsViewViewModel(INavigationService navigationService, IEventAggregator eventAggregator) : base(navigationService) {
        }
        #endregion
    }
}
