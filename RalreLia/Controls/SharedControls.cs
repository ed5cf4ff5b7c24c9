// What the shared controls, converters, cells and helpers use and nobody declares.
using System;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;
using RalreLia.CustomRenderers;
using Syncfusion.XForms.Buttons;

namespace RalreLia.Converters
{
    // Event-args converters: hand a command the value an event carries (one way).
    public abstract class EventArgsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => From(value, parameter);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
        protected abstract object From(object value, object parameter);
    }

    public partial class ItemTappedEventArgsConverter : EventArgsConverter { protected override object From(object value, object parameter) => (value as ItemTappedEventArgs)?.Item; }
    public partial class TextChangedEventArgsConverter : EventArgsConverter { protected override object From(object value, object parameter) => (value as TextChangedEventArgs)?.NewTextValue; }
    public partial class StateChangedEventArgsConverter : EventArgsConverter { protected override object From(object value, object parameter) => (value as StateChangedEventArgs)?.IsChecked; }
    public partial class SwitchStateChangedEventArgsConverter : EventArgsConverter { protected override object From(object value, object parameter) => (value as SwitchStateChangedEventArgs)?.NewValue; }

    // A switch change with the state named by the converter parameter (e.g. which account's switch).
    public partial class ExtendedSwitchStateChangedEventArgsConverter : EventArgsConverter
    {
        protected override object From(object value, object parameter) =>
            value is SwitchStateChangedEventArgs e ? new ExtendedSwitchStateChangedEventArgs { NewValue = e.NewValue, OldValue = e.OldValue, ExtendedState = parameter?.ToString() } : null;
    }
}

namespace RalreLia.Cells
{
    // A menu list: section titles are strings, every other item is a menu entry.
    public partial class MenuCellDataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item is string ? menuHeaderTemplate : menuItemTemplate;
    }

    public partial class MenuCellDataTitleTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item is string ? menuHeaderTemplate : menuItemTemplate;
    }
}

namespace RalreLia.Controls.Toast
{
    public partial class SYMEREXToastViewModel
    {
        public string MessageTitle => Title;
        public string MessageBody => Message;
        public ImageSource SrcIcon => IconFile;
    }
}

namespace RalreLia.CustomRenderers
{
    public partial class TryAgainDialogViewModel
    {
        void CancelClick() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
    }
}

namespace RalreLia.Resources
{
    // The build date the platform reports (PlatformSpecificInterface.GetBuildDate).
    public static class Settings
    {
        public static string BuildDate => DependencyService.Get<PlatformSpecificInterface>()?.GetBuildDate();
    }
}

namespace A11YTools.Effects
{
    // The platform effect that reads a group's children in the given order.
    public class GroupAccessibilityOrder : RoutingEffect
    {
        public GroupAccessibilityOrder() : base("A11YTools.GroupAccessibilityOrder") { }
        public System.Collections.IEnumerable ChildrenOrder { get; set; }
    }
}

namespace RalreLia.Controls
{
    public enum MessageBoxButtons { Ok, OkCancel }

    public partial class SytadorDialogEventArgs
    {
        public object Data { get; set; }
    }

    // A yes/no question shown as the app's dialog page; ValueResponse carries the answer (Data: bool).
    public partial class SytadorDialog
    {
        public event SytadorDialogDelegate ValueResponse;

        public Task Show(string title, string message, MessageBoxButtons buttons) =>
            ShowWithCustomButtons(title, message, "OK", buttons == MessageBoxButtons.OkCancel ? "Cancel" : "");

        public Task ShowWithCustomButtons(string title, string message, string accept, string cancel)
        {
            var page = new SytadorDialogPage(title, message, accept, cancel);
            page.Accepted += (o, e) => ValueResponse?.Invoke(this, new SytadorDialogEventArgs { Data = true });
            page.Canceled += (o, e) => ValueResponse?.Invoke(this, new SytadorDialogEventArgs { Data = false });
            return Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(page);
        }
    }
}

namespace RalreLia.Helpers
{
    // The app's root page type (the navigation page the app shows).
    public class Main : NavigationPage { }
}

namespace RalreLia
{
    public static partial class Strings
    {
        public const string PermissionSetting = "Permission needed";
        public const string PermissionSettingMessage = "Allow the app this permission in Settings to continue.";
        public const string Settings = "Settings";
        public const string Cancel = "Cancel";
    }
}
