// Stand-in for Xamarin.Forms written for this project: MessagingCenter and DependencyService.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public interface IMessagingCenter
    {
        void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class;
        void Send<TSender>(TSender sender, string message) where TSender : class;
        void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class;
        void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class;
        void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class;
        void Unsubscribe<TSender>(object subscriber, string message) where TSender : class;
    }

    public class MessagingCenter : IMessagingCenter
    {
        sealed class Subscription { public WeakReference Subscriber; public object Source; public Action<object, object> Callback; }

        public static IMessagingCenter Instance { get; } = new MessagingCenter();
        readonly Dictionary<(string, Type, Type), List<Subscription>> subscriptions = new Dictionary<(string, Type, Type), List<Subscription>>();

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class => Instance.Send(sender, message, args);
        public static void Send<TSender>(TSender sender, string message) where TSender : class => Instance.Send(sender, message);
        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
            => Instance.Subscribe(subscriber, message, callback, source);
        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
            => Instance.Subscribe(subscriber, message, callback, source);
        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class => Instance.Unsubscribe<TSender, TArgs>(subscriber, message);
        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class => Instance.Unsubscribe<TSender>(subscriber, message);

        void IMessagingCenter.Send<TSender, TArgs>(TSender sender, string message, TArgs args) => InnerSend(message, typeof(TSender), typeof(TArgs), sender, args);
        void IMessagingCenter.Send<TSender>(TSender sender, string message) => InnerSend(message, typeof(TSender), null, sender, null);
        void IMessagingCenter.Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source)
            => InnerSubscribe(subscriber, message, typeof(TSender), typeof(TArgs), source, (s, a) => callback((TSender)s, (TArgs)a));
        void IMessagingCenter.Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source)
            => InnerSubscribe(subscriber, message, typeof(TSender), null, source, (s, a) => callback((TSender)s));
        void IMessagingCenter.Unsubscribe<TSender, TArgs>(object subscriber, string message) => InnerUnsubscribe(message, typeof(TSender), typeof(TArgs), subscriber);
        void IMessagingCenter.Unsubscribe<TSender>(object subscriber, string message) => InnerUnsubscribe(message, typeof(TSender), null, subscriber);

        void InnerSend(string message, Type senderType, Type argType, object sender, object args)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            List<Subscription> list;
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue((message, senderType, argType), out var subs)) return;
                subs.RemoveAll(s => !s.Subscriber.IsAlive);
                list = subs.ToList();
            }
            foreach (var s in list)
            {
                bool stillSubscribed;
                lock (subscriptions) stillSubscribed = subscriptions.TryGetValue((message, senderType, argType), out var now) && now.Contains(s);
                if (stillSubscribed && (s.Source == null || ReferenceEquals(s.Source, sender))) s.Callback(sender, args);
            }
        }

        void InnerSubscribe(object subscriber, string message, Type senderType, Type argType, object source, Action<object, object> callback)
        {
            if (subscriber == null) throw new ArgumentNullException(nameof(subscriber));
            if (message == null) throw new ArgumentNullException(nameof(message));
            lock (subscriptions)
            {
                var key = (message, senderType, argType);
                if (!subscriptions.TryGetValue(key, out var subs)) subscriptions[key] = subs = new List<Subscription>();
                subs.Add(new Subscription { Subscriber = new WeakReference(subscriber), Source = source, Callback = callback });
            }
        }

        void InnerUnsubscribe(string message, Type senderType, Type argType, object subscriber)
        {
            lock (subscriptions)
                if (subscriptions.TryGetValue((message, senderType, argType), out var subs))
                    subs.RemoveAll(s => !s.Subscriber.IsAlive || ReferenceEquals(s.Subscriber.Target, subscriber));
        }

    }

    public enum DependencyFetchTarget { GlobalInstance, NewInstance }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType) { Implementor = implementorType; }
        internal Type Implementor { get; }
    }

    public static class DependencyService
    {
        sealed class Entry { public Type Implementor; public object Instance; }
        static readonly object gate = new object();
        static readonly List<Entry> entries = new List<Entry>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        public static void Register<T>() where T : class => Register<T, T>();
        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (gate) { entries.RemoveAll(e => e.Implementor == typeof(TImpl)); entries.Add(new Entry { Implementor = typeof(TImpl) }); }
        }
        public static void RegisterSingleton<T>(T instance) where T : class
        {
            lock (gate) entries.Add(new Entry { Implementor = instance.GetType(), Instance = instance });
        }

        public static T Resolve<T>(DependencyFetchTarget fallbackFetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
            => Internals.DependencyResolver.Resolve(typeof(T)) as T ?? Get<T>(fallbackFetchTarget);

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (gate)
            {
                var entry = Find(typeof(T));
                if (entry == null) { ScanAssemblies(); entry = Find(typeof(T)); }
                if (entry == null) return null;
                if (fetchTarget == DependencyFetchTarget.NewInstance) return (T)Activator.CreateInstance(entry.Implementor, true);
                return (T)(entry.Instance ?? (entry.Instance = Activator.CreateInstance(entry.Implementor, true)));
            }
        }

        static Entry Find(Type t) => entries.LastOrDefault(e => e.Instance is object o ? t.IsInstanceOfType(o) : t.IsAssignableFrom(e.Implementor));

        static void ScanAssemblies()
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && scanned.Add(a)))
            {
                IEnumerable<DependencyAttribute> attrs;
                try { attrs = a.GetCustomAttributes<DependencyAttribute>(); } catch (Exception) { continue; }
                foreach (var d in attrs) if (!entries.Any(e => e.Implementor == d.Implementor)) entries.Add(new Entry { Implementor = d.Implementor });
            }
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public static class DependencyResolver
    {
        static Func<Type, object[], object> resolver;
        public static void ResolveUsing(Func<Type, object[], object> resolver) => DependencyResolver.resolver = resolver;
        public static void ResolveUsing(Func<Type, object> resolver) => DependencyResolver.resolver = (t, args) => resolver(t);
        internal static object Resolve(Type type, params object[] args) => resolver?.Invoke(type, args);
    }
}
