using System;
using Foundation.Discovery;
using Xunit;

namespace FoundationTests
{
    public class DiscoveryTests
    {
        public interface IClock { DateTime Now { get; } }

        public class FixedClock : IClock { public DateTime Now => new DateTime(2026, 1, 2); }

        [DependencyBehavior(DependencyInstancing.PerService)]
        public class Greeter
        {
            public Greeter(IClock clock, string greeting = "Hello") { Clock = clock; Greeting = greeting; }
            public IClock Clock { get; }
            public string Greeting { get; }
            [Foundation.Serialization.DataDependency] protected internal IClock Backup { get; set; }
        }

        public class NeedsUnknown { public NeedsUnknown(IDisposable unknown) { } }

        [Fact]
        public void RegisteredServiceIsLocatedAndInjected()
        {
            var manager = new DependencyManager();
            manager.Set<IClock>(() => new FixedClock());
            var context = new DependencyLoadContext { Container = manager };

            Assert.True(manager.TryGet<IClock>(out var clock));
            Assert.Equal(2026, clock.Now.Year);

            var type = new DependencyType(typeof(Greeter));
            var greeter = type.InjectInstance<Greeter>(context);
            Assert.IsType<FixedClock>(greeter.Clock);
            Assert.Equal("Hello", greeter.Greeting);
            Assert.IsType<FixedClock>(greeter.Backup);
            Assert.Same(greeter, type.InjectInstance(context));
        }

        [Fact]
        public void UnknownDependencyIsReported()
        {
            var manager = new DependencyManager();
            Assert.False(manager.TryGet<IDisposable>(out _));
            Assert.False(manager.IsAvailable<IDisposable>());
            Assert.Throws<MissingMethodException>(() => new DependencyType(typeof(NeedsUnknown)).InjectInstance(new DependencyLoadContext { Container = manager }));
        }

        [Fact]
        public async System.Threading.Tasks.Task UnknownServiceIsNotDiscovered()
        {
            var context = new DiscoveryLoadContext(new UnknownServiceDiscovery(), null);
            await Assert.ThrowsAsync<InvalidOperationException>(() => context.LoadPackagesAsync("billing"));
        }

        [Fact]
        public void KeyedDependencyFailsOverToTheUnkeyedOne()
        {
            var manager = new DependencyManager();
            manager.SetValue<string>("plain");
            manager.SetIndexed<string>((string key, out object value) => { value = key == "a" ? "keyed" : null; return value != null; });

            Assert.True(manager.TryGet<string>("a", false, out var keyed));
            Assert.Equal("keyed", keyed);
            Assert.False(manager.TryGet<string>("b", false, out _));
            Assert.True(manager.TryGet<string>("b", true, out var fallback));
            Assert.Equal("plain", fallback);
        }
    }
}
