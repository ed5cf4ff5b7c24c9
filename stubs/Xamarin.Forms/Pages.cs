// Stand-in for Xamarin.Forms written for this project: pages, navigation stacks and the alert queue.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> ModalStack { get; }
        IReadOnlyList<Page> NavigationStack { get; }
        void InsertPageBefore(Page page, Page before);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        void RemovePage(Page page);
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page) { Page = page ?? throw new ArgumentNullException(nameof(page)); }
        public Page Page { get; }
    }

    // The navigation of one page: pushes go to the nearest NavigationPage, modals to the application.
    sealed class PageNavigation : INavigation
    {
        readonly Page page;
        public PageNavigation(Page page) { this.page = page; }

        Application App => (page?.RootElement() as Application) ?? Application.Current;

        NavigationPage NavPage
        {
            get
            {
                for (Element e = page; e != null; e = e.Parent) if (e is NavigationPage n) return n;
                var top = App?.ModalStack.LastOrDefault() ?? App?.MainPage;
                for (int i = 0; i < 8 && top != null; i++)
                {
                    if (top is NavigationPage n) return n;
                    top = top is FlyoutPage f ? f.Detail : top is IPageContainer<Page> c ? c.CurrentPage : null;
                }
                return null;
            }
        }

        NavigationPage Require() => NavPage ?? throw new InvalidOperationException("PushAsync is not supported globally, please use a NavigationPage.");

        public IReadOnlyList<Page> ModalStack => App?.ModalStack ?? new Page[0];
        public IReadOnlyList<Page> NavigationStack => NavPage?.Stack ?? new Page[0];
        public void InsertPageBefore(Page p, Page before) => Require().InsertPageBefore(p, before);
        public Task<Page> PopAsync() => PopAsync(true);
        public Task<Page> PopAsync(bool animated) => Require().PopAsync(animated);
        public Task<Page> PopModalAsync() => PopModalAsync(true);
        public Task<Page> PopModalAsync(bool animated) => Task.FromResult(App.PopModal());
        public Task PopToRootAsync() => PopToRootAsync(true);
        public Task PopToRootAsync(bool animated) => Require().PopToRootAsync(animated);
        public Task PushAsync(Page p) => PushAsync(p, true);
        public Task PushAsync(Page p, bool animated) => Require().PushAsync(p, animated);
        public Task PushModalAsync(Page p) => PushModalAsync(p, true);
        public Task PushModalAsync(Page p, bool animated) { App.PushModal(p); return Task.CompletedTask; }
        public void RemovePage(Page p) => Require().RemovePage(p);
    }

    public enum AlertKind { Alert, ActionSheet, Prompt }

    /// <summary>An alert, action sheet or prompt a page shows; the host (or a test) answers it.</summary>
    public sealed class AlertRequest
    {
        readonly TaskCompletionSource<string> result = new TaskCompletionSource<string>();
        internal AlertRequest() { }
        public AlertKind Kind { get; internal set; }
        public Page Page { get; internal set; }
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public string Accept { get; internal set; }
        public string Cancel { get; internal set; }
        public string Destruction { get; internal set; }
        public IReadOnlyList<string> Buttons { get; internal set; } = new string[0];
        public string Placeholder { get; internal set; }
        public string InitialValue { get; internal set; }
        public int MaxLength { get; internal set; }
        public Keyboard Keyboard { get; internal set; }
        public bool IsAnswered => result.Task.IsCompleted;
        internal Task<string> Result => result.Task;

        /// <summary>The texts a user can tap, in screen order.</summary>
        public IReadOnlyList<string> Choices
        {
            get
            {
                var list = new List<string>();
                if (Kind == AlertKind.ActionSheet) { list.Add(Destruction); list.AddRange(Buttons); list.Add(Cancel); }
                else { list.Add(Accept); list.Add(Cancel); }
                return list.Where(s => s != null).ToList();
            }
        }

        /// <summary>Taps a button by its text (alert, sheet) or enters text and accepts (prompt).</summary>
        public void Answer(string text)
        {
            if (Kind == AlertKind.Prompt) Complete(text ?? "");
            else if (Kind == AlertKind.Alert) Complete(text != null && text == Accept ? Accept : Cancel ?? "");
            else Complete(text);
        }

        /// <summary>Closes it with its cancel choice.</summary>
        public void Dismiss() => Complete(Kind == AlertKind.ActionSheet ? Cancel : null);

        void Complete(string value)
        {
            lock (Page.AlertQueue) Page.AlertQueue.Remove(this);
            result.TrySetResult(value);
        }
    }

    public class Page : VisualElement, ILayout
    {
        public const string BusySetSignalName = "Xamarin.BusySet";
        public const string AlertSignalName = "Xamarin.SendAlert";
        public const string ActionSheetSignalName = "Xamarin.ShowActionSheet";

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), null);
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(Page), null);
        public static readonly BindableProperty BackgroundImageSourceProperty = BindableProperty.Create(nameof(BackgroundImageSource), typeof(ImageSource), typeof(Page), null);
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Page), false);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));

        internal static readonly List<AlertRequest> AlertQueue = new List<AlertRequest>();
        /// <summary>Raised when a page shows an alert, action sheet or prompt.</summary>
        public static event EventHandler<AlertRequest> AlertRequested;
        /// <summary>The alerts shown and not yet answered, oldest first.</summary>
        public static IReadOnlyList<AlertRequest> PendingAlerts { get { lock (AlertQueue) return AlertQueue.ToList(); } }

        bool hasAppeared;

        public Page()
        {
            ToolbarItems = new ElementCollection<ToolbarItem>(this);
        }

        public event EventHandler Appearing;
        public event EventHandler Disappearing;
        public event EventHandler LayoutChanged;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public ImageSource IconImageSource { get => (ImageSource)GetValue(IconImageSourceProperty); set => SetValue(IconImageSourceProperty, value); }
        [Obsolete] public FileImageSource Icon { get => IconImageSource as FileImageSource; set => IconImageSource = value; }
        public ImageSource BackgroundImageSource { get => (ImageSource)GetValue(BackgroundImageSourceProperty); set => SetValue(BackgroundImageSourceProperty, value); }
        [Obsolete] public string BackgroundImage { get => (BackgroundImageSource as FileImageSource)?.File; set => BackgroundImageSource = value; }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public IList<ToolbarItem> ToolbarItems { get; }
        public bool HasAppeared => hasAppeared;

        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }
        protected virtual bool OnBackButtonPressed() => false;
        protected override void OnSizeAllocated(double width, double height) { base.OnSizeAllocated(width, height); LayoutChanged?.Invoke(this, EventArgs.Empty); }
        public void ForceLayout() { }

        internal virtual IEnumerable<Page> ShownChildren => Enumerable.Empty<Page>();

        public void SendAppearing()
        {
            if (hasAppeared) return;
            hasAppeared = true;
            if (IsBusy) MessagingCenter.Send(this, BusySetSignalName, true);
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            (this.RootElement() as Application)?.OnPageAppearing(this);
            foreach (var p in ShownChildren.ToList()) p.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!hasAppeared) return;
            foreach (var p in ShownChildren.ToList()) p.SendDisappearing();
            hasAppeared = false;
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
            (this.RootElement() as Application)?.OnPageDisappearing(this);
        }

        /// <summary>What the system back button does; true when the page handled it.</summary>
        public virtual bool SendBackButtonPressed() => OnBackButtonPressed();

        Task<string> Show(AlertRequest alert)
        {
            alert.Page = this;
            lock (AlertQueue) AlertQueue.Add(alert);
            AlertRequested?.Invoke(this, alert);
            return alert.Result;
        }

        public Task DisplayAlert(string title, string message, string cancel) => DisplayAlert(title, message, null, cancel);

        public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            if (string.IsNullOrEmpty(cancel)) throw new ArgumentNullException(nameof(cancel));
            var answer = await Show(new AlertRequest { Kind = AlertKind.Alert, Title = title, Message = message, Accept = accept, Cancel = cancel });
            return accept != null && answer == accept;
        }

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
            => Show(new AlertRequest { Kind = AlertKind.ActionSheet, Title = title, Cancel = cancel, Destruction = destruction, Buttons = buttons ?? new string[0] });

        public Task<string> DisplayPromptAsync(string title, string message, string accept = "OK", string cancel = "Cancel", string placeholder = null,
            int maxLength = -1, Keyboard keyboard = default(Keyboard), string initialValue = "")
            => Show(new AlertRequest { Kind = AlertKind.Prompt, Title = title, Message = message, Accept = accept, Cancel = cancel, Placeholder = placeholder, MaxLength = maxLength, Keyboard = keyboard ?? Keyboard.Default, InitialValue = initialValue });
    }

    public interface ILayout { }

    public interface IPageContainer<out T> where T : Page { T CurrentPage { get; } }

    public static class ElementRootExtensions
    {
        internal static Element RootElement(this Element e) { while (e?.Parent != null) e = e.Parent; return e; }
    }

    public abstract class TemplatedPage : Page { }

    [ContentProperty("Content")]
    public class ContentPage : TemplatedPage
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) => { var p = (ContentPage)b; if (o != null) p.RemoveLogicalChild((View)o); if (n != null) p.AddLogicalChild((View)n); });
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class NavigationPage : Page, IPageContainer<Page>
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(Page), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty BackButtonTitleProperty = BindableProperty.CreateAttached("BackButtonTitle", typeof(string), typeof(Page), null);
        public static readonly BindableProperty TitleIconImageSourceProperty = BindableProperty.CreateAttached("TitleIconImageSource", typeof(ImageSource), typeof(NavigationPage), null);
        public static readonly BindableProperty TitleViewProperty = BindableProperty.CreateAttached("TitleView", typeof(View), typeof(NavigationPage), null);
        public static readonly BindableProperty IconColorProperty = BindableProperty.CreateAttached("IconColor", typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);

        readonly List<Page> stack = new List<Page>();

        public NavigationPage() { }
        public NavigationPage(Page root) { PushPage(root); }

        public event EventHandler<NavigationEventArgs> Pushed;
        public event EventHandler<NavigationEventArgs> Popped;
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }
        public Page CurrentPage => stack.LastOrDefault();
        public Page RootPage => stack.FirstOrDefault();
        internal IReadOnlyList<Page> Stack => stack.ToList();
        internal override IEnumerable<Page> ShownChildren => CurrentPage == null ? Enumerable.Empty<Page>() : new[] { CurrentPage };

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty);
        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);
        public static bool GetHasBackButton(Page page) => (bool)page.GetValue(HasBackButtonProperty);
        public static void SetHasBackButton(Page page, bool value) => page.SetValue(HasBackButtonProperty, value);
        public static string GetBackButtonTitle(BindableObject page) => (string)page.GetValue(BackButtonTitleProperty);
        public static void SetBackButtonTitle(BindableObject page, string value) => page.SetValue(BackButtonTitleProperty, value);
        public static ImageSource GetTitleIconImageSource(BindableObject bindable) => (ImageSource)bindable.GetValue(TitleIconImageSourceProperty);
        public static void SetTitleIconImageSource(BindableObject bindable, ImageSource value) => bindable.SetValue(TitleIconImageSourceProperty, value);
        public static View GetTitleView(BindableObject bindable) => (View)bindable.GetValue(TitleViewProperty);
        public static void SetTitleView(BindableObject bindable, View value) => bindable.SetValue(TitleViewProperty, value);
        public static Color GetIconColor(BindableObject bindable) => (Color)bindable.GetValue(IconColorProperty);
        public static void SetIconColor(BindableObject bindable, Color value) => bindable.SetValue(IconColorProperty, value);

        void PushPage(Page page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (stack.Contains(page)) throw new InvalidOperationException("Page must not already have a parent.");
            stack.Add(page);
            AddLogicalChild(page);
        }

        public Task PushAsync(Page page) => PushAsync(page, true);
        public Task PushAsync(Page page, bool animated)
        {
            var old = CurrentPage;
            PushPage(page);
            OnPropertyChanged(nameof(CurrentPage));
            if (HasAppeared) { old?.SendDisappearing(); page.SendAppearing(); }
            Pushed?.Invoke(this, new NavigationEventArgs(page));
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync() => PopAsync(true);
        public Task<Page> PopAsync(bool animated)
        {
            if (stack.Count <= 1) return Task.FromResult<Page>(null);
            var page = CurrentPage;
            stack.RemoveAt(stack.Count - 1);
            if (HasAppeared) page.SendDisappearing();
            RemoveLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
            if (HasAppeared) CurrentPage.SendAppearing();
            Popped?.Invoke(this, new NavigationEventArgs(page));
            return Task.FromResult(page);
        }

        public Task PopToRootAsync() => PopToRootAsync(true);
        public Task PopToRootAsync(bool animated)
        {
            if (stack.Count <= 1) return Task.CompletedTask;
            if (HasAppeared) CurrentPage.SendDisappearing();
            foreach (var p in stack.Skip(1).ToList()) { stack.Remove(p); RemoveLogicalChild(p); }
            OnPropertyChanged(nameof(CurrentPage));
            if (HasAppeared) RootPage.SendAppearing();
            PoppedToRoot?.Invoke(this, new NavigationEventArgs(RootPage));
            return Task.CompletedTask;
        }

        internal void InsertPageBefore(Page page, Page before)
        {
            int i = stack.IndexOf(before);
            if (i < 0) throw new ArgumentException("before must be a child of the NavigationPage", nameof(before));
            if (stack.Contains(page)) throw new ArgumentException("Cannot insert page which is already in the navigation stack");
            stack.Insert(i, page);
            AddLogicalChild(page, i);
        }

        internal void RemovePage(Page page)
        {
            if (page == CurrentPage) { PopAsync(false); return; }
            if (!stack.Remove(page)) throw new ArgumentException("Page to remove must be contained on this Navigation Page");
            RemoveLogicalChild(page);
        }

        public override bool SendBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed()) return true;
            if (stack.Count > 1) { PopAsync(); return true; }
            return base.SendBackButtonPressed();
        }
    }

    [ContentProperty("Children")]
    public abstract class MultiPage<T> : Page, IPageContainer<T> where T : Page
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(MultiPage<>), null, BindingMode.TwoWay);
        T current;
        protected MultiPage()
        {
            var children = new ElementCollection<T>(this);
            children.CollectionChanged += (s, e) =>
            {
                if (CurrentPage == null || !children.Contains(CurrentPage)) CurrentPage = children.FirstOrDefault();
            };
            Children = children;
        }
        public event EventHandler CurrentPageChanged;
        public IList<T> Children { get; }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public T CurrentPage
        {
            get => current;
            set
            {
                if (current == value) return;
                var old = current;
                OnPropertyChanging();
                current = value;
                if (HasAppeared) { old?.SendDisappearing(); value?.SendAppearing(); }
                OnPropertyChanged();
                OnCurrentPageChanged();
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        internal override IEnumerable<Page> ShownChildren => current == null ? Enumerable.Empty<Page>() : new Page[] { current };
        protected virtual void OnCurrentPageChanged() { }
        public override bool SendBackButtonPressed() => CurrentPage?.SendBackButtonPressed() == true || base.SendBackButtonPressed();
    }

    public class TabbedPage : MultiPage<Page>
    {
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty UnselectedTabColorProperty = BindableProperty.Create(nameof(UnselectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }
        public Color SelectedTabColor { get => (Color)GetValue(SelectedTabColorProperty); set => SetValue(SelectedTabColorProperty, value); }
        public Color UnselectedTabColor { get => (Color)GetValue(UnselectedTabColorProperty); set => SetValue(UnselectedTabColorProperty, value); }
    }

    public class CarouselPage : MultiPage<ContentPage> { }

    public enum FlyoutLayoutBehavior { Default, SplitOnLandscape, Split, Popover, SplitOnPortrait }
    public enum MasterBehavior { Default, SplitOnLandscape, Split, Popover, SplitOnPortrait }

    public class FlyoutPage : Page
    {
        public static readonly BindableProperty IsPresentedProperty = BindableProperty.Create(nameof(IsPresented), typeof(bool), typeof(FlyoutPage), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((FlyoutPage)b).IsPresentedChanged?.Invoke(b, EventArgs.Empty));
        public static readonly BindableProperty IsGestureEnabledProperty = BindableProperty.Create(nameof(IsGestureEnabled), typeof(bool), typeof(FlyoutPage), true);
        public static readonly BindableProperty FlyoutLayoutBehaviorProperty = BindableProperty.Create(nameof(FlyoutLayoutBehavior), typeof(FlyoutLayoutBehavior), typeof(FlyoutPage), default(FlyoutLayoutBehavior));
        Page flyout, detail;
        public event EventHandler IsPresentedChanged;
        public bool IsPresented { get => (bool)GetValue(IsPresentedProperty); set => SetValue(IsPresentedProperty, value); }
        public bool IsGestureEnabled { get => (bool)GetValue(IsGestureEnabledProperty); set => SetValue(IsGestureEnabledProperty, value); }
        public FlyoutLayoutBehavior FlyoutLayoutBehavior { get => (FlyoutLayoutBehavior)GetValue(FlyoutLayoutBehaviorProperty); set => SetValue(FlyoutLayoutBehaviorProperty, value); }
        public Page Flyout
        {
            get => flyout;
            set
            {
                if (value != null && value.Title == null) throw new InvalidOperationException("Title property must be set on Flyout page");
                Swap(ref flyout, value);
            }
        }
        public Page Detail { get => detail; set => Swap(ref detail, value); }
        internal override IEnumerable<Page> ShownChildren => new[] { flyout, detail }.Where(p => p != null);
        public virtual bool ShouldShowToolbarButton() => true;

        void Swap(ref Page field, Page value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
        {
            if (field == value) return;
            var old = field;
            OnPropertyChanging(name);
            if (old != null) { if (HasAppeared) old.SendDisappearing(); RemoveLogicalChild(old); }
            field = value;
            if (value != null) { AddLogicalChild(value); if (HasAppeared) value.SendAppearing(); }
            OnPropertyChanged(name);
        }

        public override bool SendBackButtonPressed()
        {
            if (IsPresented && !ShouldShowToolbarButton()) { IsPresented = false; return true; }
            return detail?.SendBackButtonPressed() == true || base.SendBackButtonPressed();
        }
    }

    public class MasterDetailPage : FlyoutPage
    {
        public Page Master { get => Flyout; set => Flyout = value; }
        public MasterBehavior MasterBehavior { get => (MasterBehavior)FlyoutLayoutBehavior; set => FlyoutLayoutBehavior = (FlyoutLayoutBehavior)value; }
    }

    public sealed class ShellNavigationState
    {
        public ShellNavigationState(string location) { Location = new Uri(location, UriKind.RelativeOrAbsolute); }
        public Uri Location { get; }
        public static implicit operator ShellNavigationState(string value) => new ShellNavigationState(value);
    }

    public static class Routing
    {
        static readonly Dictionary<string, Type> routes = new Dictionary<string, Type>();
        public static void RegisterRoute(string route, Type type) => routes[route] = type;
        internal static Page Create(string route) => routes.TryGetValue(route, out var t) ? (Page)Activator.CreateInstance(t) : null;
    }

    public class Shell : Page
    {
        public static Shell Current => Application.Current?.MainPage as Shell;
        public ShellNavigationState CurrentState { get; private set; }
        /// <summary>Pushes the registered page of each route segment (query strings are not applied).</summary>
        public async Task GoToAsync(ShellNavigationState state, bool animate = true)
        {
            CurrentState = state;
            var path = state.Location.OriginalString.Split('?')[0];
            foreach (var segment in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var page = Routing.Create(segment) ?? throw new ArgumentException($"unable to figure out route for: {segment}");
                await Navigation.PushModalAsync(page);
            }
        }
    }
}
