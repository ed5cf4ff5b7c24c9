/*
 * Modal page for a security question whose button handler enables the Answer input field.
 */
using System;
using Xamarin.Forms;
namespace RalreLia.Authentication
{
    public partial class SecurityQuestionModalContentPage : ContentPage
    {
        public bool IsWesternUnion { set; private get; }

        public SecurityQuestionModalContentPage()
        {
            InitializeComponent();


        }


        void Handle_Clicked(object sender, System.EventArgs e)
        {
            Answer.IsEnabled = true;
        }


    }
}
