// Stand-in for Prism.Navigation (Prism.Forms, Prism.Plugin.Popups) written for this project: name-based page navigation with parameters and the page/view-model lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public enum NavigationMode { Back, New, Forward, Refresh }

    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        int Count { get; }
        IEnumerable<string> Keys { get; }
        object this[string key] { get; }
        T GetValue<T>(string key);
        IEnumerable<T> GetValues<T>(string key);
        bool TryGetValue<T>(string key, out T value);
    }

    public class NavigationParameters : INavigationParameters
    {
        readonly List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();
        internal readonly Dictionary<string, object> Internal = new Dictionary<string, object>();

        public NavigationParameters() { }
        /// <summary>From a query ("?a=1&amp;b=2" or "a=1&amp;b=2").</summary>
        public NavigationParameters(string query)
        {
            if (string.IsNullOrWhiteSpace(query)) return;
            foreach (var part in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var i = part.IndexOf('=');
                Add(Uri.UnescapeDataString(i < 0 ? part : part.Substring(0, i)), i < 0 ? null : Uri.UnescapeDataString(part.Substring(i + 1).Replace('+', ' ')));
            }
        }

        public void Add(string key, object value) => entries.Add(new KeyValuePair<string, object>(key, value));
        public bool ContainsKey(string key) => entries.Any(e => e.Key == key);
        public int Count => entries.Count;
        public IEnumerable<string> Keys => entries.Select(e => e.Key);
        public object this[string key] => entries.FirstOrDefault(e => e.Key == key).Value;
        public T GetValue<T>(string key) => TryGetValue<T>(key, out var v) ? v : default(T);
        public IEnumerable<T> GetValues<T>(string key) => entries.Where(e => e.Key == key).Select(e => Convert<T>(e.Value));
        public bool TryGetValue<T>(string key, out T value)
        {
            foreach (var e in entries)
                if (e.Key == key) { value = Convert<T>(e.Value); return true; }
            value = default(T);
            return false;
        }
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        static T Convert<T>(object v)
        {
            if (v == null || v is T) return (T)v;
            var t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (t.IsEnum) return (T)Enum.Parse(t, v.ToString());
            return (T)System.Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal NavigationParameters Merge(INavigationParameters other, NavigationMode mode)
        {
            var p = new NavigationParameters();
            foreach (var e in entries) p.Add(e.Key, e.Value);
            if (other != null) foreach (var e in other) if (!p.ContainsKey(e.Key)) p.Add(e.Key, e.Value);
            p.Internal["__NavigationMode"] = mode;
            return p;
        }
    }

    public static class INavigationParametersExtensions
    {
        public static NavigationMode GetNavigationMode(this INavigationParameters parameters)
            => parameters is NavigationParameters p && p.Internal.TryGetValue("__NavigationMode", out var m) ? (NavigationMode)m : throw new ArgumentNullException("__NavigationMode");
    }

    public interface INavigationResult { bool Success { get; } Exception Exception { get; } }
    public class NavigationResult : INavigationResult { public bool Success { get; set; } public Exception Exception { get; set; } }

    public class NavigationException : Exception
    {
        public const string CannotPopApplicationMainPage = "Cannot Pop Application MainPage";
        public const string NoPageIsRegistered = "No Page has been registered with the provided key";
        public NavigationException(string message, Page page = null, Exception inner = null) : base(message, inner) { Page = page; }
        public Page Page { get; }
    }

    public interface IInitialize { void Initialize(INavigationParameters parameters); }
    public interface IInitializeAsync { Task InitializeAsync(INavigationParameters parameters); }
    public interface INavigatedAware { void OnNavigatedFrom(INavigationParameters parameters); void OnNavigatedTo(INavigationParameters parameters); }
    public interface INavigationAware : INavigatedAware { }
    public interface IDestructible { void Destroy(); }
    public interface IConfirmNavigation { bool CanNavigate(INavigationParameters parameters); }
    public interface IConfirmNavigationAsync { Task<bool> CanNavigateAsync(INavigationParameters parameters); }
    public interface IPageAware { Page Page { get; set; } }

    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);
        Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);
        Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);
        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null);
    }

    public static class INavigationServiceExtensions
    {
        public static Task<INavigationResult> NavigateAsync(this INavigationService s, string name, params (string Key, object Value)[] parameters)
        {
            var p = new NavigationParameters();
            foreach (var (k, v) in parameters) p.Add(k, v);
            return s.NavigateAsync(name, p);
        }

        /// <summary>Selects the tab (child page of the current TabbedPage) whose type name is given.</summary>
        public static Task<INavigationResult> SelectTabAsync(this INavigationService s, string name, INavigationParameters parameters = null)
            => ((PageNavigationService)s).SelectTab(name, parameters);

        /// <summary>Goes back to the nearest page of that name in the navigation stack.</summary>
        public static Task<INavigationResult> GoBackToAsync(this INavigationService s, string name, INavigationParameters parameters = null)
            => ((PageNavigationService)s).GoBackTo(name, parameters);

        /// <summary>Prism.Plugin.Popups: removes every popup page.</summary>
        public static async Task<INavigationResult> ClearPopupStackAsync(this INavigationService s, INavigationParameters parameters = null, bool animated = true)
        {
            foreach (var p in PopupNavigation.Instance.PopupStack.Reverse().ToList())
            {
                await PopupNavigation.Instance.RemovePageAsync(p, animated);
                PageNavigationService.OnNavigatedFrom(p, parameters);
                PageNavigationService.Destroy(p);
            }
            return new NavigationResult { Success = true };
        }
    }

    /// <summary>The navigation service of one page (or of the application when Page is null).</summary>
    public class PageNavigationService : INavigationService, IPageAware
    {
        readonly PrismContainer container;
        public PageNavigationService(PrismContainer container, Page page) { this.container = container; Page = page; }
        public Page Page { get; set; }

        static Application App => Application.Current;

        /// <summary>The page navigation starts from: this service's page, or the page shown on top.</summary>
        Page Current => Page ?? PopupNavigation.Instance.PopupStack.LastOrDefault() ?? App?.VisiblePage;

        static NavigationPage NavOf(Page p) => p?.Parent as NavigationPage ?? p as NavigationPage;

        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
            => Navigate(name, parameters, useModalNavigation, animated);

        public Task<INavigationResult> NavigateAsync(Uri uri, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
            => Navigate(uri.IsAbsoluteUri && !uri.IsFile ? uri.PathAndQuery : uri.OriginalString, parameters, useModalNavigation, animated);

        async Task<INavigationResult> Navigate(string path, INavigationParameters parameters, bool? useModal, bool animated)
        {
            try
            {
                var absolute = path.StartsWith("/");
                var segments = new Queue<string>(path.Split('/', StringSplitOptions.RemoveEmptyEntries));
                if (segments.Count == 0) throw new ArgumentException("Navigation path is empty.");
                var from = absolute ? null : Current;
                var left = absolute ? App.VisiblePage : from;
                var old = absolute ? App.ModalStack.Reverse().Append(App.MainPage).Where(p => p != null).ToList() : new List<Page>();
                var removed = new List<Page>();
                while (segments.Count > 0 && segments.Peek() == "..")
                {
                    segments.Dequeue();
                    var nav = NavOf(from);
                    if (nav != null && nav.Stack.Count > removed.Count + 1) { removed.Add(nav.Stack[nav.Stack.Count - 1 - removed.Count]); }
                    else throw new NavigationException(NavigationException.CannotPopApplicationMainPage, from);
                }
                if (segments.Count == 0) return await GoBackAsync(parameters, useModal, animated);
                if (!absolute && left != null && !await CanNavigate(left, parameters)) throw new NavigationException("IConfirmNavigation returned false", left);

                var shown = new List<(Page, INavigationParameters)>();
                while (segments.Count > 0)
                {
                    var (page, p) = await Create(segments.Dequeue(), parameters);
                    shown.Add((page, p));
                    if (page is NavigationPage np)
                        while (segments.Count > 0 && !(container.GetPageType(UriParsingHelper.GetSegmentName(segments.Peek())) is Type t && (typeof(NavigationPage).IsAssignableFrom(t) || typeof(PopupPage).IsAssignableFrom(t))))
                        {
                            var (child, cp) = await Create(segments.Dequeue(), parameters);
                            await np.PushAsync(child, false);
                            shown.Add((child, cp));
                        }
                    if (page is PopupPage popup) await PopupNavigation.Instance.PushAsync(popup, animated);
                    else if (from == null) App.MainPage = page;
                    else if (useModal != true && !(page is NavigationPage) && NavOf(from) is NavigationPage nav && !(from is PopupPage)) await nav.PushAsync(page, animated);
                    else await from.Navigation.PushModalAsync(page, animated);
                    from = (page as NavigationPage)?.CurrentPage ?? page;
                }
                foreach (var r in removed) { r.Navigation.RemovePage(r); OnNavigatedFrom(r, parameters); Destroy(r); }
                if (left != null && !removed.Contains(left)) OnNavigatedFrom(left, parameters);
                foreach (var p in old) Destroy(p);
                foreach (var (page, p) in shown) OnNavigatedTo(page, p);
                return new NavigationResult { Success = true };
            }
            catch (Exception e) { return new NavigationResult { Exception = e }; }
        }

        async Task<(Page, INavigationParameters)> Create(string segment, INavigationParameters parameters)
        {
            var name = UriParsingHelper.GetSegmentName(segment);
            var type = container.GetPageType(name) ?? throw new NavigationException($"{NavigationException.NoPageIsRegistered}: {name}");
            var page = (Page)container.Resolve(type);
            if (page.BindingContext == null && ViewModelLocator.GetAutowireViewModel(page) == null) ViewModelLocator.SetAutowireViewModel(page, true);
            var p = ((NavigationParameters)UriParsingHelper.GetSegmentParameters(segment)).Merge(parameters, NavigationMode.New);
            foreach (var o in Targets(page)) if (o is IInitialize i) i.Initialize(p);
            foreach (var o in Targets(page)) if (o is IInitializeAsync i) await i.InitializeAsync(p);
            return (page, p);
        }

        static IEnumerable<object> Targets(Page page) => page.BindingContext == null || page.BindingContext == page ? new object[] { page } : new[] { page, page.BindingContext };

        internal static void OnNavigatedFrom(Page page, INavigationParameters p) { foreach (var o in Targets(page)) (o as INavigatedAware)?.OnNavigatedFrom(p); }
        internal static void OnNavigatedTo(Page page, INavigationParameters p) { foreach (var o in Targets(page)) (o as INavigatedAware)?.OnNavigatedTo(p); }
        internal static void Destroy(Page page)
        {
            if (page is NavigationPage n) foreach (var c in n.Stack.Reverse()) Destroy(c);
            if (page is IPageContainer<Page> m && page is MultiPage<Page> mp) foreach (var c in mp.Children) Destroy(c);
            foreach (var o in Targets(page).Reverse()) (o as IDestructible)?.Destroy();
        }

        static async Task<bool> CanNavigate(Page page, INavigationParameters p)
        {
            foreach (var o in Targets(page))
            {
                if (o is IConfirmNavigation c && !c.CanNavigate(p)) return false;
                if (o is IConfirmNavigationAsync a && !await a.CanNavigateAsync(p)) return false;
            }
            return true;
        }

        static Page Shown(Page p) => p is NavigationPage n ? n.CurrentPage : p;

        public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            try
            {
                var page = Current;
                var back = new NavigationParameters().Merge(parameters, NavigationMode.Back);
                if (!await CanNavigate(page, back)) throw new NavigationException("IConfirmNavigation returned false", page);
                Page left, to;
                var nav = NavOf(page);
                if (page is PopupPage popup && PopupNavigation.Instance.PopupStack.Contains(popup))
                {
                    await PopupNavigation.Instance.RemovePageAsync(popup, animated);
                    left = popup;
                    to = PopupNavigation.Instance.PopupStack.LastOrDefault() ?? App.VisiblePage;
                }
                else if (useModalNavigation != true && nav != null && nav.Stack.Count > 1)
                {
                    left = nav.CurrentPage;
                    await nav.PopAsync(animated);
                    to = nav.CurrentPage;
                }
                else if (App.ModalStack.Count > 0)
                {
                    left = App.ModalStack.Last();
                    await left.Navigation.PopModalAsync(animated);
                    to = App.VisiblePage;
                }
                else throw new NavigationException(NavigationException.CannotPopApplicationMainPage, page);
                OnNavigatedFrom(Shown(left), back);
                OnNavigatedTo(to, back);
                Destroy(left);
                return new NavigationResult { Success = true };
            }
            catch (Exception e) { return new NavigationResult { Exception = e }; }
        }

        public async Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null)
        {
            try
            {
                var nav = NavOf(Current) ?? throw new NavigationException("GoBackToRootAsync needs a NavigationPage", Current);
                var back = new NavigationParameters().Merge(parameters, NavigationMode.Back);
                var popped = nav.Stack.Skip(1).Reverse().ToList();
                await nav.PopToRootAsync(false);
                if (popped.Count > 0) OnNavigatedFrom(popped[0], back);
                foreach (var p in popped) Destroy(p);
                OnNavigatedTo(nav.RootPage, back);
                return new NavigationResult { Success = true };
            }
            catch (Exception e) { return new NavigationResult { Exception = e }; }
        }

        internal async Task<INavigationResult> GoBackTo(string name, INavigationParameters parameters)
        {
            try
            {
                var nav = NavOf(Current) ?? throw new NavigationException("GoBackToAsync needs a NavigationPage", Current);
                var type = container.GetPageType(UriParsingHelper.GetSegmentName(name.Split('/').Last())) ?? throw new NavigationException(NavigationException.NoPageIsRegistered, Current);
                var target = nav.Stack.LastOrDefault(p => p.GetType() == type) ?? throw new NavigationException("Page not found in the navigation stack", Current);
                var back = new NavigationParameters().Merge(parameters, NavigationMode.Back);
                var popped = nav.Stack.SkipWhile(p => p != target).Skip(1).Reverse().ToList();
                foreach (var p in popped.Skip(1)) nav.RemovePage(p);
                if (popped.Count > 0) await nav.PopAsync(false);
                if (popped.Count > 0) OnNavigatedFrom(popped[0], back);
                foreach (var p in popped) Destroy(p);
                OnNavigatedTo(target, back);
                return new NavigationResult { Success = true };
            }
            catch (Exception e) { return new NavigationResult { Exception = e }; }
        }

        internal Task<INavigationResult> SelectTab(string name, INavigationParameters parameters)
        {
            var tab = name.Split('/').Last();
            for (Element e = Current; e != null; e = e.Parent)
                if (e is TabbedPage t)
                {
                    var child = t.Children.FirstOrDefault(c => c.GetType().Name == tab || (c as NavigationPage)?.RootPage?.GetType().Name == tab);
                    if (child == null) break;
                    t.CurrentPage = child;
                    return Task.FromResult<INavigationResult>(new NavigationResult { Success = true });
                }
            return Task.FromResult<INavigationResult>(new NavigationResult { Exception = new NavigationException("No tab named " + tab) });
        }
    }
}
