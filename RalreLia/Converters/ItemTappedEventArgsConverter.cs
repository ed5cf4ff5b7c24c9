using Xamarin.Forms;

namespace RalreLia.Converters
{
    public partial class ItemTappedEventArgsConverter : IValueConverter
    {
    }
}
