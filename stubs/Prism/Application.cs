// Stand-in for Prism.Forms written for this project: PrismApplication (container, registrations, start), the page dialog service and the lifecycle interfaces.
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Prism
{
    public interface IPlatformInitializer { void RegisterTypes(IContainerRegistry containerRegistry); }

    public abstract class PrismApplicationBase : Application
    {
        readonly PrismContainer container;

        protected PrismApplicationBase() : this(null) { }
        protected PrismApplicationBase(IPlatformInitializer initializer)
        {
            ContainerLocator.Container = container = new PrismContainer();
            container.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            container.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            container.RegisterForNavigation(typeof(NavigationPage), null, nameof(NavigationPage));
            initializer?.RegisterTypes(container);
            RegisterTypes(container);
            NavigationService = new PageNavigationService(container, null);
            OnInitialized();
        }

        public IContainerProvider Container => container;
        protected INavigationService NavigationService { get; set; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);
        protected abstract void OnInitialized();

        protected override void OnSleep() { foreach (var o in LifecycleTargets()) (o as AppModel.IApplicationLifecycleAware)?.OnSleep(); }
        protected override void OnResume() { foreach (var o in LifecycleTargets()) (o as AppModel.IApplicationLifecycleAware)?.OnResume(); }
        object[] LifecycleTargets() { var p = VisiblePage; return p == null ? new object[0] : new[] { p, p.BindingContext }; }
    }
}

namespace Prism.Unity
{
    public abstract class PrismApplication : PrismApplicationBase
    {
        protected PrismApplication() { }
        protected PrismApplication(IPlatformInitializer initializer) : base(initializer) { }
    }
}

namespace Prism.AppModel
{
    public interface IApplicationLifecycleAware { void OnResume(); void OnSleep(); }
    public interface IPageLifecycleAware { void OnAppearing(); void OnDisappearing(); }
}

namespace Prism.Services
{
    public interface IPageDialogService
    {
        Task DisplayAlertAsync(string title, string message, string cancelButton);
        Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton);
        Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons);
    }

    /// <summary>Dialogs over the shown page's DisplayAlert / DisplayActionSheet.</summary>
    public class PageDialogService : IPageDialogService
    {
        static Page Shown => Application.Current.VisiblePage ?? Application.Current.MainPage;
        public Task DisplayAlertAsync(string title, string message, string cancelButton) => Shown.DisplayAlert(title, message, cancelButton);
        public Task<bool> DisplayAlertAsync(string title, string message, string acceptButton, string cancelButton) => Shown.DisplayAlert(title, message, acceptButton, cancelButton);
        public Task<string> DisplayActionSheetAsync(string title, string cancelButton, string destroyButton, params string[] otherButtons) => Shown.DisplayActionSheet(title, cancelButton, destroyButton, otherButtons);
    }
}
