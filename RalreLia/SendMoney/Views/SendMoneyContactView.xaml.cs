/*
 * Exposes a contact's name, phone and email, two flags and two async commands as bindable
 * properties of a reusable view, so a page can set or bind them. The only logic runs when
 * IsMethodPhone changes: the base notification fires first, then lblPhone's caption switches
 * between a phone and an email label.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.SendMoney.Views
{
    public partial class SendMoneyContactView : ContentView
    {
        /// <summary>
        /// Each property pairs a static BindableProperty with a wrapper that stores through
        /// GetValue and SetValue; with a null default, ContactName reads null until set.
        /// </summary>
        public static readonly BindableProperty ContactNameProperty = BindableProperty.Create("ContactName", typeof(string), typeof(SendMoneyContactView), null);
        public string ContactName
        {
            get { return (string)GetValue(ContactNameProperty); }
            set { SetValue(ContactNameProperty, value); }
        }

        public static readonly BindableProperty ContactPhoneProperty = BindableProperty.Create("ContactPhone", typeof(string), typeof(SendMoneyContactView), null);
        public string ContactPhone
        {
            get { return (string)GetValue(ContactPhoneProperty); }
            set { SetValue(ContactPhoneProperty, value); }
        }

        public static readonly BindableProperty ContactEmailProperty = BindableProperty.Create("ContactEmail", typeof(string), typeof(SendMoneyContactView), null);
        public string ContactEmail
        {
            get { return (string)GetValue(ContactEmailProperty); }
            set { SetValue(ContactEmailProperty, value); }
        }

        /// <summary>
        /// The default is false, so setting false on a fresh view leaves the value unchanged and
        /// does not rewrite the label, which keeps its XAML text.
        /// </summary>
        public static readonly BindableProperty IsMethodPhoneProperty = BindableProperty.Create("IsMethodPhone", typeof(bool), typeof(SendMoneyContactView), false);
        /// <summary>
        /// Setter-only wrapper; the value is read back through GetValue, as OnPropertyChanged does.
        /// </summary>
        public bool IsMethodPhone
        {
            set { SetValue(IsMethodPhoneProperty, value); }
        }

        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create("IsReadOnly", typeof(bool), typeof(SendMoneyContactView), false);
        public bool IsReadOnly
        {
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public static readonly BindableProperty ViewEditCommandProperty = BindableProperty.Create("ViewEditCommand", typeof(AsyncCommand), typeof(SendMoneyContactView), null);
        public AsyncCommand ViewEditCommand
        {
            get { return (AsyncCommand)GetValue(ViewEditCommandProperty); }
            set { SetValue(ViewEditCommandProperty, value); }
        }

        public static readonly BindableProperty SendMoneyCommandProperty = BindableProperty.Create("SendMoneyCommand", typeof(AsyncCommand), typeof(SendMoneyContactView), null);
        public AsyncCommand SendMoneyCommand
        {
            set { SetValue(SendMoneyCommandProperty, value); }
        }

        public SendMoneyContactView()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // This override runs for every property change, so the name check limits the update to
            // IsMethodPhone; true shows " PHONE :", false shows " EMAIL :".
            if (propertyName == IsMethodPhoneProperty.PropertyName)
            {
                lblPhone.Text = (bool)GetValue(IsMethodPhoneProperty) == true ? " PHONE :" : " EMAIL :";
            }
        }
    }
}
