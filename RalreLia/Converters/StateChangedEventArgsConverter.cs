using Xamarin.Forms;

namespace RalreLia.Converters
{
    public partial class StateChangedEventArgsConverter : IValueConverter
    {
    }
}
