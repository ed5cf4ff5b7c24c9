// Stand-in for Rg.Plugins.Popup written for this project: PopupPage and a popup stack above the application's pages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty = BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage));
        public static readonly BindableProperty HasSystemPaddingProperty = BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage));
        public static readonly BindableProperty IsAnimationEnabledProperty = BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(PopupPage));
        public static readonly BindableProperty BackgroundInputTransparentProperty = BindableProperty.Create(nameof(BackgroundInputTransparent), typeof(bool), typeof(PopupPage), false);

        public event EventHandler BackgroundClicked;
        public bool CloseWhenBackgroundIsClicked { get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty); set => SetValue(CloseWhenBackgroundIsClickedProperty, value); }
        public bool HasSystemPadding { get => (bool)GetValue(HasSystemPaddingProperty); set => SetValue(HasSystemPaddingProperty, value); }
        public bool IsAnimationEnabled { get => (bool)GetValue(IsAnimationEnabledProperty); set => SetValue(IsAnimationEnabledProperty, value); }
        public bool BackgroundInputTransparent { get => (bool)GetValue(BackgroundInputTransparentProperty); set => SetValue(BackgroundInputTransparentProperty, value); }
        public IPopupAnimation Animation { get; set; }

        protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

        /// <summary>A tap outside the popup (the host calls this): raises BackgroundClicked and closes the popup if it says so.</summary>
        public async Task SendBackgroundClick()
        {
            BackgroundClicked?.Invoke(this, EventArgs.Empty);
            if (OnBackgroundClicked() && PopupNavigation.Instance.PopupStack.Contains(this)) await PopupNavigation.Instance.RemovePageAsync(this);
        }
    }
}

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupAnimation { }

    public interface IPopupNavigation
    {
        event EventHandler<PopupNavigationEventArgs> Pushing;
        event EventHandler<PopupNavigationEventArgs> Pushed;
        event EventHandler<PopupNavigationEventArgs> Popping;
        event EventHandler<PopupNavigationEventArgs> Popped;
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();
        public event EventHandler<PopupNavigationEventArgs> Pushing, Pushed, Popping, Popped;
        public IReadOnlyList<PopupPage> PopupStack => stack.ToList();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (stack.Contains(page)) throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
            Pushing?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            stack.Add(page);
            Application.Current?.AddLogicalChild(page);
            page.SendAppearing();
            Pushed?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (stack.Count == 0) throw new IndexOutOfRangeException("No Page in PopupStack");
            return RemovePageAsync(stack[stack.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            if (stack.Count == 0) throw new IndexOutOfRangeException("No Page in PopupStack");
            foreach (var p in stack.ToList()) await RemovePageAsync(p, animate);
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (!stack.Contains(page)) throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            Popping?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            stack.Remove(page);
            page.SendDisappearing();
            if (page.Parent == Application.Current) Application.Current.RemoveLogicalChild(page);
            Popped?.Invoke(this, new PopupNavigationEventArgs(page, animate));
            return Task.CompletedTask;
        }
    }

    public static class PopupNavigation
    {
        static IPopupNavigation instance;
        /// <summary>The popup stack; a test may set a fresh one.</summary>
        public static IPopupNavigation Instance { get => instance ?? (instance = new PopupNavigationImpl()); set => instance = value; }
        public static IReadOnlyList<PopupPage> PopupStack => Instance.PopupStack;
        public static Task PushAsync(PopupPage page, bool animate = true) => Instance.PushAsync(page, animate);
        public static Task PopAsync(bool animate = true) => Instance.PopAsync(animate);
        public static Task PopAllAsync(bool animate = true) => Instance.PopAllAsync(animate);
        public static Task RemovePageAsync(PopupPage page, bool animate = true) => Instance.RemovePageAsync(page, animate);
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    using Rg.Plugins.Popup.Services;

    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true) => PopupNavigation.Instance.PushAsync(page, animate);
        public static Task PopPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAsync(animate);
        public static Task PopAllPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAllAsync(animate);
        public static Task RemovePopupPageAsync(this INavigation sender, PopupPage page, bool animate = true) => PopupNavigation.Instance.RemovePageAsync(page, animate);
    }
}

namespace Rg.Plugins.Popup.Enums { public enum MoveAnimationOptions { Center, Left, Right, Top, Bottom } }
