// Stand-in for the smaller Prism namespaces the project imports (Common, Modularity, Logging, Behaviors, Navigation.Xaml, Services.Dialogs), written for this project.
using System;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Common
{
    public static class UriParsingHelper
    {
        public static string GetSegmentName(string segment) { var i = segment.IndexOf('?'); return i < 0 ? segment : segment.Substring(0, i); }
        public static INavigationParameters GetSegmentParameters(string segment) { var i = segment.IndexOf('?'); return new NavigationParameters(i < 0 ? null : segment.Substring(i)); }
    }
}

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
        void OnInitialized(IContainerProvider containerProvider);
    }
}

namespace Prism.Logging
{
    public enum Category { Debug, Exception, Info, Warn }
    public enum Priority { None, High, Medium, Low }
    public interface ILoggerFacade { void Log(string message, Category category, Priority priority); }
}

namespace Prism.Behaviors
{
    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {
        public T AssociatedObject { get; private set; }
        protected override void OnAttachedTo(T bindable) { base.OnAttachedTo(bindable); AssociatedObject = bindable; }
        protected override void OnDetachingFrom(T bindable) { base.OnDetachingFrom(bindable); AssociatedObject = null; }
    }
}

namespace Prism.Navigation.Xaml
{
    public static class Navigation
    {
        public static readonly BindableProperty CanNavigateProperty = BindableProperty.CreateAttached("CanNavigate", typeof(bool), typeof(Navigation), true);
        public static bool GetCanNavigate(BindableObject view) => (bool)view.GetValue(CanNavigateProperty);
        public static void SetCanNavigate(BindableObject view, bool value) => view.SetValue(CanNavigateProperty, value);
    }
}

namespace Prism.Services.Dialogs
{
    public interface IDialogParameters : INavigationParameters { }
    public class DialogParameters : NavigationParameters, IDialogParameters { }
}
