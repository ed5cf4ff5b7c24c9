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

            SytadorDialog wfd = new SytadorDialog();

            wfd.ValueResponse += (o, ex) =>
            {
                source.SetResult((bool)ex.Data);
            };

            await wfd.Show(title, message, MessageBoxButtons.OkCancel);

            return await source.Task;
        }

        public static async Task<bool> DisplayAlert(string title, string message, bool bRequestPermission, string accept, string cancel)
        {
            Main currentMain = Application.Current.MainPage as Main;
            var source = new TaskCompletionSource<bool>();

            SytadorDialog wfd = new SytadorDialog();

            if (bRequestPermission == true)
            {
                wfd.ValueResponse += (o, ex) =>
                {
                    source.SetResult((bool)ex.Data);
                };

                await wfd.ShowWithCustomButtons(title, message, accept, cancel);
            }
            else
            {
                wfd.ValueResponse += (o, ex) =>
                {
                    if ((bool)ex.Data)
                        AppInfo.ShowSettingsUI();
                    source.SetResult((bool)ex.Data);
                };
                await wfd.ShowWithCustomButtons(Strings.PermissionSetting, Strings.PermissionSettingMessage, Strings.Settings, Strings.Cancel);
            }
            return await source.Task;
        }
    }
}
