using Xamarin.Forms;

namespace RalreLia.Converters
{
    public partial class SwitchStateChangedEventArgsConverter : IValueConverter
    {
    }
}
