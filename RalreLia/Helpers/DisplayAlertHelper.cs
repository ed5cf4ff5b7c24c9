/*
 * Turns the event-driven SytadorDialog into awaitable yes/no prompts. Each call links
 * ValueResponse to a TaskCompletionSource, shows the dialog, then awaits the task so the caller
 * resumes with the boolean the dialog reports. The permission variant shows either the caller's
 * button text or a fixed settings prompt.
 */
using System;
using System.Threading.Tasks;
using RalreLia.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.Resources;

namespace RalreLia.Helpers
{
    public static class DisplayAlertHelper
    {
        public static async Task<bool> DisplayAlert(string title, string message, string cancel)
        {
            var source = new TaskCompletionSource<bool>();

            SytadorDialog dialog = new SytadorDialog();

            // This must be attached before the dialog is shown, since the answer arrives only
            // through this event; SetResult throws if the dialog responds twice.
            dialog.ValueResponse += (o, ex) =>
            {
                source.SetResult((bool)ex.Data);
            };

            await dialog.Show(title, message, MessageBoxButtons.OkCancel);

            return await source.Task;
        }

        public static async Task<bool> DisplayAlert(string title, string message, bool bRequestPermission, string accept, string cancel)
        {
            Main currentMain = Application.Current.MainPage as Main;
            var source = new TaskCompletionSource<bool>();

            SytadorDialog dialog = new SytadorDialog();

            if (bRequestPermission == true)
            {
                dialog.ValueResponse += (o, ex) =>
                {
                    source.SetResult((bool)ex.Data);
                };

                await dialog.ShowWithCustomButtons(title, message, accept, cancel);
            }
            else
            {
                // In this branch the caller's title, message and button texts are replaced by the
                // localized settings strings, and confirming opens the app's system settings page.
                dialog.ValueResponse += (o, ex) =>
                {
                    if ((bool)ex.Data)
                        AppInfo.ShowSettingsUI();
                    source.SetResult((bool)ex.Data);
                };
                await dialog.ShowWithCustomButtons(Strings.PermissionSetting, Strings.PermissionSettingMessage, Strings.Settings, Strings.Cancel);
            }
            return await source.Task;
        }
    }
}
