// Stand-in for Prism.Events written for this project: the event aggregator with PubSubEvent publish/subscribe.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Prism.Events
{
    public enum ThreadOption { PublisherThread, UIThread, BackgroundThread }

    public sealed class SubscriptionToken : IEquatable<SubscriptionToken>, IDisposable
    {
        readonly Guid token = Guid.NewGuid();
        Action<SubscriptionToken> unsubscribe;
        internal SubscriptionToken(Action<SubscriptionToken> unsubscribe) { this.unsubscribe = unsubscribe; }
        public bool Equals(SubscriptionToken other) => other != null && token == other.token;
        public override bool Equals(object obj) => Equals(obj as SubscriptionToken);
        public override int GetHashCode() => token.GetHashCode();
        public void Dispose() { unsubscribe?.Invoke(this); unsubscribe = null; }
    }

    public interface IEventAggregator { TEventType GetEvent<TEventType>() where TEventType : EventBase, new(); }

    public class EventAggregator : IEventAggregator
    {
        readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();
        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out var e)) events[typeof(TEventType)] = e = new TEventType();
                return (TEventType)e;
            }
        }
    }

    public abstract class EventBase
    {
        // A subscriber: the action (held strongly, or weakly through its target), where it runs, its filter.
        internal sealed class Subscription
        {
            public SubscriptionToken Token;
            public Delegate Strong;
            public WeakReference Target;
            public MethodInfo Method;
            public ThreadOption Thread;
            public Delegate Filter;

            public Delegate Action
            {
                get
                {
                    if (Strong != null) return Strong;
                    var t = Target.Target;
                    return t == null ? null : Method.CreateDelegate(DelegateType, t);
                }
            }
            public Type DelegateType;
        }

        readonly List<Subscription> subscriptions = new List<Subscription>();

        internal SubscriptionToken Add(Delegate action, ThreadOption thread, bool keepAlive, Delegate filter)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var s = new Subscription { Thread = thread, Filter = filter, Token = new SubscriptionToken(Unsubscribe) };
            if (keepAlive || action.Target == null) s.Strong = action;
            else { s.Target = new WeakReference(action.Target); s.Method = action.Method; s.DelegateType = action.GetType(); }
            lock (subscriptions) subscriptions.Add(s);
            return s.Token;
        }

        internal void Remove(Delegate action)
        {
            lock (subscriptions) subscriptions.RemoveAll(s => Equals(s.Strong, action) || (s.Target != null && s.Target.Target == action.Target && s.Method == action.Method));
        }

        public virtual void Unsubscribe(SubscriptionToken token) { lock (subscriptions) subscriptions.RemoveAll(s => s.Token.Equals(token)); }
        public virtual bool Contains(SubscriptionToken token) { lock (subscriptions) return subscriptions.Any(s => s.Token.Equals(token)); }

        protected void InternalPublish(Func<Delegate, bool> passes, Action<Delegate> invoke)
        {
            List<Subscription> list;
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Strong == null && s.Target.Target == null);
                list = subscriptions.ToList();
            }
            foreach (var s in list)
            {
                var a = s.Action;
                if (a == null || (s.Filter != null && !passes(s.Filter))) continue;
                switch (s.Thread)
                {
                    case ThreadOption.UIThread: Device.BeginInvokeOnMainThread(() => invoke(a)); break;
                    case ThreadOption.BackgroundThread: Task.Run(() => invoke(a)); break;
                    default: invoke(a); break;
                }
            }
        }
    }

    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false)
            => Add(action, threadOption, keepSubscriberReferenceAlive, null);
        public void Unsubscribe(Action subscriber) => Remove(subscriber);
        public void Publish() => InternalPublish(f => true, a => ((Action)a)());
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false, Predicate<TPayload> filter = null)
            => Add(action, threadOption, keepSubscriberReferenceAlive, filter);
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive) => Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        public void Unsubscribe(Action<TPayload> subscriber) => Remove(subscriber);
        public void Publish(TPayload payload) => InternalPublish(f => ((Predicate<TPayload>)f)(payload), a => ((Action<TPayload>)a)(payload));
    }
}
