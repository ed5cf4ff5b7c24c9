// Stand-in for Syncfusion: members the app calls that the stand-in lacks, kept in attached properties.
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public static class SfCheckBoxAppSupport
    {
        public static readonly BindableProperty TextColorProperty = BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(SfCheckBoxAppSupport), Color.Default);

        extension(SfCheckBox checkBox)
        {
            public Color TextColor { get => (Color)checkBox.GetValue(TextColorProperty); set => checkBox.SetValue(TextColorProperty, value); }
        }
    }
}
