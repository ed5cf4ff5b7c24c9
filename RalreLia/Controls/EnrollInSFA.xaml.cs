/*
 * Code-behind for a StackLayout whose content comes from its XAML; the click handler it exposes
 * has an empty body.
 */
using System;
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace RalreLia.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnrollInSFA : StackLayout
    {
        public EnrollInSFA()
        {
            InitializeComponent();
        }
        public void Handle_Clicked(object sender, EventArgs e)
        {
        }
    }
}
