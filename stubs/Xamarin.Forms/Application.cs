// Stand-in for Xamarin.Forms written for this project: the application (main page, modal stack, properties, resources, lifecycle).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class ModalEventArgs : EventArgs
    {
        public ModalEventArgs(Page modal) { Modal = modal; }
        public Page Modal { get; }
    }
    public class ModalPushedEventArgs : ModalEventArgs { public ModalPushedEventArgs(Page modal) : base(modal) { } }
    public class ModalPoppedEventArgs : ModalEventArgs { public ModalPoppedEventArgs(Page modal) : base(modal) { } }

    public enum OSAppTheme { Unspecified, Light, Dark }

    public class AppThemeChangedEventArgs : EventArgs
    {
        public AppThemeChangedEventArgs(OSAppTheme appTheme) { RequestedTheme = appTheme; }
        public OSAppTheme RequestedTheme { get; }
    }

    public class Application : Element
    {
        static Application current;
        readonly List<Page> modalStack = new List<Page>();
        ResourceDictionary resources;
        Dictionary<string, object> properties;
        Page mainPage;
        OSAppTheme userAppTheme;

        /// <summary>Where Properties are kept between runs (null: in memory only). Set by the host.</summary>
        public static string PropertiesFilePath { get; set; }

        public Application() { Current = this; }

        public static Application Current { get => current; set => current = value; }

        public event EventHandler<ModalPushedEventArgs> ModalPushed;
        public event EventHandler<ModalPoppedEventArgs> ModalPopped;
        public event EventHandler<Page> PageAppearing;
        public event EventHandler<Page> PageDisappearing;
        public event EventHandler<AppThemeChangedEventArgs> RequestedThemeChanged;

        public Page MainPage
        {
            get => mainPage;
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (mainPage == value) return;
                OnPropertyChanging();
                var shown = modalStack.LastOrDefault() ?? mainPage;
                shown?.SendDisappearing();
                foreach (var m in modalStack.ToList()) { modalStack.Remove(m); RemoveLogicalChild(m); }
                if (mainPage != null) RemoveLogicalChild(mainPage);
                mainPage = value;
                AddLogicalChild(value, 0);
                OnPropertyChanged();
                value.SendAppearing();
            }
        }

        public IReadOnlyList<Page> ModalStack => modalStack.ToList();

        /// <summary>The page a user sees: the top modal or the main page, down through navigation, tabs and flyout detail.</summary>
        public Page VisiblePage
        {
            get
            {
                var p = modalStack.LastOrDefault() ?? mainPage;
                for (int i = 0; i < 16 && p != null; i++)
                {
                    var next = p is FlyoutPage f ? (f.IsPresented && f.Flyout != null ? f.Flyout : f.Detail) : p is IPageContainer<Page> c ? c.CurrentPage : null;
                    if (next == null) break;
                    p = next;
                }
                return p;
            }
        }

        internal void PushModal(Page page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            var old = modalStack.LastOrDefault() ?? mainPage;
            modalStack.Add(page);
            AddLogicalChild(page);
            old?.SendDisappearing();
            page.SendAppearing();
            ModalPushed?.Invoke(this, new ModalPushedEventArgs(page));
        }

        internal Page PopModal()
        {
            if (modalStack.Count == 0) throw new InvalidOperationException("PopModalAsync failed because modal stack is currently empty.");
            var page = modalStack[modalStack.Count - 1];
            modalStack.RemoveAt(modalStack.Count - 1);
            page.SendDisappearing();
            RemoveLogicalChild(page);
            (modalStack.LastOrDefault() ?? mainPage)?.SendAppearing();
            ModalPopped?.Invoke(this, new ModalPoppedEventArgs(page));
            return page;
        }

        public ResourceDictionary Resources
        {
            get => resources ?? (resources = new ResourceDictionary());
            set { resources = value; foreach (var e in Descendants().ToList()) e.ApplyDynamicResources(); }
        }
        internal ResourceDictionary ResourcesOrNull => resources;

        public IDictionary<string, object> Properties => properties ?? (properties = LoadProperties());

        static Dictionary<string, object> LoadProperties()
        {
            var path = PropertiesFilePath;
            if (path == null || !File.Exists(path)) return new Dictionary<string, object>();
            using (var s = File.OpenRead(path))
                return (Dictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(s);
        }

        public Task SavePropertiesAsync()
        {
            var path = PropertiesFilePath;
            if (path == null || properties == null) return Task.CompletedTask;
            using (var s = File.Create(path)) new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(s, properties);
            return Task.CompletedTask;
        }

        public OSAppTheme RequestedTheme => userAppTheme != OSAppTheme.Unspecified ? userAppTheme : OSAppTheme.Light;
        public OSAppTheme UserAppTheme
        {
            get => userAppTheme;
            set { userAppTheme = value; RequestedThemeChanged?.Invoke(this, new AppThemeChangedEventArgs(RequestedTheme)); }
        }

        protected virtual void OnStart() { }
        protected virtual void OnSleep() { }
        protected virtual void OnResume() { }
        public void SendStart() => OnStart();
        public void SendSleep() { OnSleep(); SavePropertiesAsync(); }
        public void SendResume() => OnResume();
        public void Quit() { }

        internal void OnPageAppearing(Page page) => PageAppearing?.Invoke(this, page);
        internal void OnPageDisappearing(Page page) => PageDisappearing?.Invoke(this, page);
    }
}
