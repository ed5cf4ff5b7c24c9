// Stand-in for Prism (Prism.Core/Prism.Forms) written for this project: BindableBase and the view-model locator.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prism.Ioc;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            onChanged?.Invoke();
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args) => PropertyChanged?.Invoke(this, args);
    }

    /// <summary>Finds a view's view model: one registered for it, else by name (Views.XPage → ViewModels.XPageViewModel or XViewModel).</summary>
    public static class ViewModelLocationProvider
    {
        static readonly Dictionary<string, Type> registered = new Dictionary<string, Type>();

        public static void Register(string viewTypeName, Type viewModelType) => registered[viewTypeName] = viewModelType;
        public static void Register<TView, TViewModel>() => Register(typeof(TView).ToString(), typeof(TViewModel));

        public static Type GetViewModelType(Type viewType)
        {
            if (registered.TryGetValue(viewType.ToString(), out var t)) return t;
            var name = viewType.FullName.Replace(".Views.", ".ViewModels.");
            var names = new List<string> { name + (name.EndsWith("View") ? "Model" : "ViewModel") };
            if (name.EndsWith("Page")) names.Add(name.Substring(0, name.Length - 4) + "ViewModel");
            foreach (var n in names)
            {
                var vm = viewType.Assembly.GetType(n);
                if (vm != null) return vm;
            }
            return null;
        }

        public static void AutoWireViewModelChanged(object view, Action<object, object> setDataContext)
        {
            var vmType = GetViewModelType(view.GetType());
            if (vmType == null) return;
            var container = ContainerLocator.Container;
            var vm = container != null ? container.ResolveForPage(vmType, view as Page) : Activator.CreateInstance(vmType);
            setDataContext(view, vm);
        }
    }

    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty = BindableProperty.CreateAttached("AutowireViewModel", typeof(bool?), typeof(ViewModelLocator), null,
            propertyChanged: (b, o, n) => { if ((bool?)n == true) ViewModelLocationProvider.AutoWireViewModelChanged(b, (v, vm) => ((BindableObject)v).BindingContext = vm); });

        public static bool? GetAutowireViewModel(BindableObject bindable) => (bool?)bindable.GetValue(AutowireViewModelProperty);
        public static void SetAutowireViewModel(BindableObject bindable, bool? value) => bindable.SetValue(AutowireViewModelProperty, value);
    }
}
