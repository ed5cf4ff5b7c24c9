/*
 * Resource dictionary of expander styles; its constructor fills it from the paired XAML markup
 * through InitializeComponent.
 */
using Syncfusion.XForms.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syncfusion.XForms.Expander
{
    [XamlFilePath("ThemeDictionary\\SfExpanderStyles.xaml")]
    public partial class SfExpanderStyles : ResourceDictionary
    {
        public SfExpanderStyles()
        {
            InitializeComponent();
        }
    }
}
