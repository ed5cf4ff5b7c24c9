/*
 * Holds the state of a debit card dollar-limit screen as change-notifying properties: the limit
 * text, its error text and visibility, and whether the apply action is enabled. Each notifying
 * setter skips equal values and otherwise raises OnPropertyChanged, so bindings hear only real
 * changes. ResetErrorText hides the error through that same setter path, and the entry
 * text-changed handler defers its work to the UI thread.
 */
namespace RalreLia.DebitCards.ViewModels
{
    using System.Windows.Input;
    using RalreLia.DebitCards.Models;
    using RalreLia.Views;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public class DebitCardDollarLimitViewModel : BaseDebitCardViewModel
    {
        /// <summary>
        /// Written only through SelectedCard.
        /// </summary>
        private UserDebitCards selectedCard;
        #region state Methods
        public UserDebitCards SelectedCard
        {
           
            set
            {
                // Stored with no equality check or OnPropertyChanged call, so bound views get no
                // notice of the new card.
                selectedCard = value;

               
            }
        }
        #endregion

        #region Commands
        private ICommand _applyLimitCommand;

        public ICommand ApplyLimitCommand
        {
            set
            {
               
                // Replaced without raising OnPropertyChanged, so a binding that already read the
                // command gets no notice of the new one.
                _applyLimitCommand = value;
            }
        }

        private bool _IsApplyButtonEnabled;

        public bool IsApplyButtonEnabled
        {
            set
            {
                // Setting true twice in a row raises one notification; the second call returns
                // here.
                if (_IsApplyButtonEnabled == value)
                    return;
                _IsApplyButtonEnabled = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Properties
        private string _DollarLimit;
        public string DollarLimit
        {
            set
            {
                // String equality in C# compares by value, so setting "100" twice notifies once,
                // and null followed by null also returns early.
                if (_DollarLimit == value)
                    return;
                _DollarLimit = value;
                OnPropertyChanged();
            }
        }

        private string _DollarLimitErrorText;
        public string DollarLimitErrorText
        {
            set
            {
                if (_DollarLimitErrorText == value)
                    return;
                _DollarLimitErrorText = value;
                OnPropertyChanged();
            }
        }

        private bool _IsDollarLimitErrorTextVisible;
        public bool IsDollarLimitErrorTextVisible
        {
            set
            {

                if (_IsDollarLimitErrorTextVisible == value)
                    return;
                _IsDollarLimitErrorTextVisible = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor method for DebitCardDollarLimitViewModel.
        /// </summary>
        /// <param name="selectedCard">The parameter represents a UserDebitCards object corresponding to the information
        /// of a user debit card</param> 
        public DebitCardDollarLimitViewModel(UserDebitCards selectedCard)
        {
           
        }
        #endregion

        #region Methods
        /// <summary>
        /// Resets error text for the dollar limit.
        /// </summary>
        public override void ResetErrorText()
        {
            // Going through the setter means a notification fires only when the error was visible.
            IsDollarLimitErrorTextVisible = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// The method evaluates the entry text changed.
        /// </summary>
        /// <param name="sender">The parameter represents its sender</param>
        /// <param name="e">The parameter represents the track of the event</param>
        public void SEntryField_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Posts the delegate to run later on the main thread, so the handler returns before
            // that work runs.
            Device.BeginInvokeOnMainThread(() =>
            {
            });
        }
        #endregion

    }
}
