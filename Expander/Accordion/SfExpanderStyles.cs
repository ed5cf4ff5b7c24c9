/*
 * Resource dictionary of accordion styles, filled from its paired XAML markup when the constructor
 * calls InitializeComponent.
 */
using Syncfusion.XForms.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syncfusion.XForms.Accordion
{
    [XamlFilePath("ThemeDictionary\\SfAccordionStyles.xaml")]
    public partial class SfAccordionStyles : ResourceDictionary
    {
        public SfAccordionStyles()
        {
            InitializeComponent();
        }
    }
}
