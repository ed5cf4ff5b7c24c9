/*
 * A DatePicker with an extra bindable integer, DeliverBy, which defaults to 0 and can be set from
 * code or a binding.
 */
using Xamarin.Forms;

namespace RalreLia.CustomRenderers
{
    public class ExtendedDatePicker : DatePicker
    {
        public static readonly BindableProperty DeliverByProperty =
            BindableProperty.Create(nameof(DeliverBy), typeof(int), typeof(ExtendedDatePicker), 0);

        public int DeliverBy
        {
            set { SetValue(DeliverByProperty, value); }
        }
    }
}
