using Xamarin.Forms;

namespace RalreLia.Converters
{
    public partial class ExtendedSwitchStateChangedEventArgsConverter : IValueConverter
    {
    }
}
