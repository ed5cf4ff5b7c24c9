// Stand-in for Prism.Ioc written for this project: a small container (registrations, singletons, constructor injection) and page registration.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
    }

    public interface IContainerRegistry
    {
        IContainerRegistry Register(Type from, Type to);
        IContainerRegistry RegisterSingleton(Type from, Type to);
        IContainerRegistry RegisterInstance(Type type, object instance);
        IContainerRegistry RegisterForNavigation(Type view, Type viewModel, string name);
        bool IsRegistered(Type type);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry { }

    public static class ContainerLocator
    {
        /// <summary>The application's container (set by PrismApplication); used for pages that autowire their view model.</summary>
        public static PrismContainer Container { get; set; }
    }

    public class PrismContainer : IContainerExtension
    {
        sealed class Registration { public Type To; public bool Singleton; public object Instance; }
        readonly Dictionary<Type, Registration> registrations = new Dictionary<Type, Registration>();
        readonly Dictionary<string, Type> pages = new Dictionary<string, Type>();

        public PrismContainer() { RegisterInstance(typeof(IContainerProvider), this); RegisterInstance(typeof(IContainerExtension), this); RegisterInstance(typeof(IContainerRegistry), this); }

        public IContainerRegistry Register(Type from, Type to) { registrations[from] = new Registration { To = to }; return this; }
        public IContainerRegistry RegisterSingleton(Type from, Type to) { registrations[from] = new Registration { To = to, Singleton = true }; return this; }
        public IContainerRegistry RegisterInstance(Type type, object instance) { registrations[type] = new Registration { To = instance.GetType(), Singleton = true, Instance = instance }; return this; }
        public bool IsRegistered(Type type) => registrations.ContainsKey(type);

        public IContainerRegistry RegisterForNavigation(Type view, Type viewModel, string name)
        {
            pages[string.IsNullOrEmpty(name) ? view.Name : name] = view;
            if (viewModel != null) ViewModelLocationProvider.Register(view.ToString(), viewModel);
            return this;
        }

        /// <summary>The page type registered for navigation under a name, or null.</summary>
        public Type GetPageType(string name) => pages.TryGetValue(name, out var t) ? t : null;
        public IReadOnlyDictionary<string, Type> Pages => pages;

        public object Resolve(Type type) => Resolve(type, new (Type, object)[0]);

        public object Resolve(Type type, params (Type Type, object Instance)[] parameters)
        {
            foreach (var p in parameters) if (type.IsAssignableFrom(p.Type)) return p.Instance;
            if (registrations.TryGetValue(type, out var r))
            {
                if (r.Instance != null) return r.Instance;
                var o = Create(r.To, parameters);
                if (r.Singleton) r.Instance = o;
                return o;
            }
            if (type == typeof(INavigationService)) return new PageNavigationService(this, null);
            if (type.IsInterface || type.IsAbstract) throw new InvalidOperationException($"No registration for type {type.FullName}.");
            return Create(type, parameters);
        }

        /// <summary>Resolves a view model for a page: its INavigationService is bound to that page.</summary>
        public object ResolveForPage(Type viewModelType, Page page) => Resolve(viewModelType, (typeof(INavigationService), new PageNavigationService(this, page)));

        bool CanResolve(Type t, (Type Type, object Instance)[] parameters)
            => parameters.Any(p => t.IsAssignableFrom(p.Type)) || registrations.ContainsKey(t) || t == typeof(INavigationService)
               || (t.IsClass && !t.IsAbstract && t != typeof(string) && !typeof(Element).IsAssignableFrom(t) && t.GetConstructors().Length > 0);

        object Create(Type type, (Type Type, object Instance)[] parameters)
        {
            var ctors = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).ToList();
            var ctor = ctors.FirstOrDefault(c => c.GetParameters().All(p => p.HasDefaultValue || CanResolve(p.ParameterType, parameters)))
                ?? throw new InvalidOperationException($"No constructor of {type.FullName} can be satisfied.");
            var args = ctor.GetParameters().Select(p => CanResolve(p.ParameterType, parameters) ? Resolve(p.ParameterType, parameters) : p.DefaultValue).ToArray();
            try { return ctor.Invoke(args); }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
        }
    }

    public static class IContainerRegistryExtensions
    {
        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry r) where TTo : TFrom => r.Register(typeof(TFrom), typeof(TTo));
        public static IContainerRegistry Register<T>(this IContainerRegistry r) => r.Register(typeof(T), typeof(T));
        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry r) where TTo : TFrom => r.RegisterSingleton(typeof(TFrom), typeof(TTo));
        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry r) => r.RegisterSingleton(typeof(T), typeof(T));
        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry r, T instance) => r.RegisterInstance(typeof(T), instance);
        public static bool IsRegistered<T>(this IContainerRegistry r) => r.IsRegistered(typeof(T));
        public static IContainerRegistry RegisterForNavigation<TView>(this IContainerRegistry r, string name = null) where TView : Page => r.RegisterForNavigation(typeof(TView), null, name);
        public static IContainerRegistry RegisterForNavigation<TView, TViewModel>(this IContainerRegistry r, string name = null) where TView : Page => r.RegisterForNavigation(typeof(TView), typeof(TViewModel), name);
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider c) => (T)c.Resolve(typeof(T));
        public static T Resolve<T>(this IContainerProvider c, params (Type Type, object Instance)[] parameters) => (T)c.Resolve(typeof(T), parameters);
    }
}
