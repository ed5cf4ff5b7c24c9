/*
 * Checks and requests Xamarin.Essentials permissions and returns the final status. The second
 * overload falls back to an alert offering a second attempt.
 */
using System.Threading.Tasks;
using RalreLia.Resources;

using Xamarin.Essentials;

namespace RalreLia.Helpers
{
    public static class EssentialsHelper
    {
        /// <summary>
        /// Requests the permission only when the current status is not Granted, so an
        /// already-granted permission causes no prompt.
        /// </summary>
        public static async Task<PermissionStatus> IsAllowedPermission<T>(T permission) where T : Xamarin.Essentials.Permissions.BasePermission
        {
            var iStatus = await permission.CheckStatusAsync();

            if (iStatus != PermissionStatus.Granted)
            {
                iStatus = await permission.RequestAsync();
            }

            return iStatus;
        }
        /// <summary>
        /// Does the same check and request, then shows an alert with Settings and Cancel buttons if
        /// the permission is still not granted.
        /// </summary>
        public static async Task<PermissionStatus> IsAllowedPermission<T>(T permission, string sTitle, string sMessage) where T : Xamarin.Essentials.Permissions.BasePermission
        {
            var iStatus = await permission.CheckStatusAsync();
            if (iStatus != PermissionStatus.Granted)
            {
                iStatus = await permission.RequestAsync();
            }

            if (iStatus != PermissionStatus.Granted)
            {
                if (await DisplayAlertHelper.DisplayAlert(sTitle, sMessage, false, Strings.Settings, Strings.Cancel))
                {
                    // The retry calls the overload without a title or message, so one call shows
                    // the alert at most once.
                    iStatus = await IsAllowedPermission(permission);
                }
            }
            return iStatus;
        }
    }
}
