/*
 * Defines a base view model that raises PropertyChanged under the calling member's name and offers
 * empty virtual hooks for entry text changes and error-text reset; it also nests the
 * On/Off/Restricted card state enum that the details page uses.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace RalreLia.DebitCards.ViewModels
{
    public partial class BaseDebitCardViewModel : INotifyPropertyChanged
    {
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public BaseDebitCardViewModel()
        {
        }

        public virtual void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        public virtual void ResetErrorText()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        public enum DebitCardState
        {
            On,
            Off,
            Restricted
        }
    }
}
