// Stand-in for Xamarin.Forms written for this project: Device with one main-thread dispatcher the host pumps, platform values, OnPlatform/OnIdiom.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public enum TargetIdiom { Unsupported, Phone, Tablet, Desktop, TV, Watch }
    [Obsolete] public enum TargetPlatform { Other, iOS, Android, WinPhone, Windows }

    public interface IDispatcher
    {
        void BeginInvokeOnMainThread(Action action);
        bool IsInvokeRequired { get; }
    }

    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";
        public const string macOS = "macOS";
        public const string GTK = "GTK";
        public const string Tizen = "Tizen";
        public const string WPF = "WPF";

        sealed class MainDispatcher : IDispatcher
        {
            public void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
            public bool IsInvokeRequired => Device.IsInvokeRequired;
        }

        sealed class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => BeginInvokeOnMainThread(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => InvokeOnMainThread(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        sealed class Timer { public long Due; public TimeSpan Interval; public Func<bool> Callback; }

        static readonly object gate = new object();
        static readonly Queue<Action> queue = new Queue<Action>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly List<Uri> openedUris = new List<Uri>();
        static int mainThreadId = -1;

        public static string RuntimePlatform { get; set; } = Android;
        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;
        public static FlowDirection FlowDirection { get; set; } = FlowDirection.LeftToRight;
        [Obsolete] public static TargetPlatform OS => RuntimePlatform == iOS ? TargetPlatform.iOS : RuntimePlatform == Android ? TargetPlatform.Android : TargetPlatform.Other;
        public static IDispatcher Dispatcher { get; } = new MainDispatcher();

        /// <summary>A context that posts to the main-thread queue; the host installs it on its thread.</summary>
        public static SynchronizationContext MainThreadSynchronizationContext { get; } = new MainContext();

        /// <summary>Raised when the app asks the system to open a URI.</summary>
        public static event EventHandler<Uri> UriOpened;
        public static IReadOnlyList<Uri> OpenedUris { get { lock (gate) return openedUris.ToList(); } }

        public static bool IsInvokeRequired { get { var id = mainThreadId; return id != -1 && id != Environment.CurrentManagedThreadId; } }

        /// <summary>Makes the calling thread the main thread (done also by the first pump).</summary>
        public static void SetMainThread() => mainThreadId = Environment.CurrentManagedThreadId;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            lock (gate) { queue.Enqueue(action); Monitor.PulseAll(gate); }
        }

        internal static void RunOnMainThreadOrPost(Action action)
        {
            if (IsInvokeRequired) BeginInvokeOnMainThread(action); else action();
        }

        public static void InvokeOnMainThread(Action action)
        {
            if (!IsInvokeRequired) { action(); return; }
            InvokeOnMainThreadAsync(action).GetAwaiter().GetResult();
        }

        public static Task InvokeOnMainThreadAsync(Action action) => InvokeOnMainThreadAsync(() => { action(); return true; });

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            if (!IsInvokeRequired) { try { return Task.FromResult(func()); } catch (Exception e) { return Task.FromException<T>(e); } }
            var tcs = new TaskCompletionSource<T>();
            BeginInvokeOnMainThread(() => { try { tcs.SetResult(func()); } catch (Exception e) { tcs.SetException(e); } });
            return tcs.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) => InvokeOnMainThreadAsync<Task>(funcTask).Unwrap();
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => InvokeOnMainThreadAsync<Task<T>>(funcTask).Unwrap();

        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            if (callback == null) throw new ArgumentNullException(nameof(callback));
            lock (gate) { timers.Add(new Timer { Due = clock.ElapsedTicks + Ticks(interval), Interval = interval, Callback = callback }); Monitor.PulseAll(gate); }
        }

        static long Ticks(TimeSpan t) => (long)(t.TotalSeconds * Stopwatch.Frequency);

        /// <summary>Runs, on the calling thread (the main thread), the queued actions and the due timers; returns how many ran.</summary>
        public static int PumpMainThread()
        {
            SetMainThread();
            int ran = 0;
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(MainThreadSynchronizationContext);
            try
            {
                while (ran < 10000)
                {
                    Action next = null;
                    lock (gate)
                    {
                        if (queue.Count > 0) next = queue.Dequeue();
                        else
                        {
                            var timer = timers.Where(t => t.Due <= clock.ElapsedTicks).OrderBy(t => t.Due).FirstOrDefault();
                            if (timer != null)
                            {
                                timers.Remove(timer);
                                next = () => { if (timer.Callback()) lock (gate) { timer.Due = clock.ElapsedTicks + Ticks(timer.Interval); timers.Add(timer); } };
                            }
                        }
                    }
                    if (next == null) break;
                    ran++;
                    next();
                }
            }
            finally { SynchronizationContext.SetSynchronizationContext(previous); }
            return ran;
        }

        /// <summary>Blocks until an action is queued or a timer falls due (true), or the timeout passes (false).</summary>
        public static bool WaitForMainThreadWork(TimeSpan timeout)
        {
            var end = clock.ElapsedTicks + Ticks(timeout);
            lock (gate)
            {
                while (true)
                {
                    if (queue.Count > 0) return true;
                    var now = clock.ElapsedTicks;
                    long nextDue = timers.Count == 0 ? long.MaxValue : timers.Min(t => t.Due);
                    if (nextDue <= now) return true;
                    if (now >= end) return false;
                    var wait = Math.Min(end, nextDue) - now;
                    Monitor.Wait(gate, TimeSpan.FromSeconds((double)wait / Stopwatch.Frequency));
                }
            }
        }

        /// <summary>Number of queued actions and timers (pending work).</summary>
        public static int PendingMainThreadWork { get { lock (gate) return queue.Count + timers.Count; } }

        public static void OpenUri(Uri uri)
        {
            lock (gate) openedUris.Add(uri);
            UriOpened?.Invoke(null, uri);
        }

        public static double GetNamedSize(NamedSize size, Element targetElement) => GetNamedSize(size, targetElement?.GetType());
        public static double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => GetNamedSize(size, targetElementType);
        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Header: return 14;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        [Obsolete] public static T OnPlatform<T>(T iOS, T Android, T WinPhone) => RuntimePlatform == Device.iOS ? iOS : RuntimePlatform == Device.Android ? Android : WinPhone;
        [Obsolete]
        public static void OnPlatform(Action iOS = null, Action Android = null, Action WinPhone = null, Action Default = null)
        {
            var a = RuntimePlatform == Device.iOS ? iOS : RuntimePlatform == Device.Android ? Android : WinPhone;
            (a ?? Default)?.Invoke();
        }
    }

    public abstract partial class BindableObject
    {
        public IDispatcher Dispatcher => Device.Dispatcher;
    }

    [ContentProperty("Platforms")]
    public class OnPlatform<T>
    {
        T @default; bool hasDefault;
        public IList<On> Platforms { get; } = new List<On>();
        public T Default { get => @default; set { @default = value; hasDefault = true; } }
        [Obsolete] public T iOS { get; set; }
        [Obsolete] public T Android { get; set; }
        public static implicit operator T(OnPlatform<T> onPlatform)
        {
            foreach (var on in onPlatform.Platforms)
                if (on.Platform != null && on.Platform.Contains(Device.RuntimePlatform)) return (T)on.Value;
            if (onPlatform.hasDefault) return onPlatform.@default;
            return Device.RuntimePlatform == Device.iOS ? onPlatform.iOS : Device.RuntimePlatform == Device.Android ? onPlatform.Android : default(T);
        }
    }

    [ContentProperty("Value")]
    public class On
    {
        public IList<string> Platform { get; set; }
        public object Value { get; set; }
    }

    public class OnIdiom<T>
    {
        public T Phone { get; set; }
        public T Tablet { get; set; }
        public T Desktop { get; set; }
        public T TV { get; set; }
        public T Watch { get; set; }
        public T Default { get; set; }
        public static implicit operator T(OnIdiom<T> onIdiom)
        {
            switch (Device.Idiom)
            {
                case TargetIdiom.Phone: return onIdiom.Phone;
                case TargetIdiom.Tablet: return onIdiom.Tablet;
                case TargetIdiom.Desktop: return onIdiom.Desktop;
                case TargetIdiom.TV: return onIdiom.TV;
                case TargetIdiom.Watch: return onIdiom.Watch;
                default: return onIdiom.Default;
            }
        }
    }
}
