// Stand-in for Acr.UserDialogs written for this project: loading and toasts recorded, alerts and confirms through the shown page's DisplayAlert.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        bool IsShowing { get; }
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public enum MaskType { None, Clear, Black, Gradient }

    public class UserDialogs : IUserDialogs
    {
        /// <summary>What was shown: "Loading: title", "HideLoading", "Toast: title", "Alert: message", "Confirm: message".</summary>
        public static readonly List<string> Shown = new List<string>();
        public static IUserDialogs Instance { get; set; } = new UserDialogs();

        static Page Page => Application.Current.VisiblePage ?? Application.Current.MainPage;
        static void Record(string s) { lock (Shown) Shown.Add(s); }

        public bool IsShowing { get; private set; }
        public void ShowLoading(string title = null, MaskType? maskType = null) { IsShowing = true; Record("Loading: " + title); }
        public void HideLoading() { IsShowing = false; Record("HideLoading"); }
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null) { Record("Toast: " + title); return new Disposable(); }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            Record("Alert: " + message);
            return Page.DisplayAlert(title, message, okText ?? "OK");
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            Record("Confirm: " + message);
            return Page.DisplayAlert(title, message, okText ?? "OK", cancelText ?? "Cancel");
        }

        sealed class Disposable : IDisposable { public void Dispose() { } }
    }
}
