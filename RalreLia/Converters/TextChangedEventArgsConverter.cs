using Xamarin.Forms;

namespace RalreLia.Converters
{
    public partial class TextChangedEventArgsConverter : IValueConverter
    {
    }
}
