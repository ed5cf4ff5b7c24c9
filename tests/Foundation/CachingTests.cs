using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Foundation.Caching;
using Xunit;

namespace FoundationTests
{
    public class CachingTests
    {
        [Fact]
        public async Task CacheKeepsReturnsAndExpiresByKey()
        {
            var fetches = 0;
            var cache = new Cache<int, string>(key => { fetches++; return Task.FromResult("v" + key + "." + fetches); }, TimeSpan.FromMilliseconds(200));

            Assert.Equal("v1.1", await cache.FetchAsync(1));
            Assert.Equal("v1.1", await cache.FetchAsync(1));
            Assert.Equal("v2.2", await cache.FetchAsync(2));
            Assert.True(cache.TryGet(1).Success);
            Assert.False(cache.TryGet(3).Success);

            await Task.Delay(300);
            Assert.False(cache.TryGet(1).Success);
            Assert.Equal("v1.3", await cache.FetchAsync(1));
        }

        [Fact]
        public async Task ConcurrentFetchesOfAKeyLoadItOnce()
        {
            var loads = 0;
            var cache = new Cache<int, string>(async key => { loads++; await Task.Delay(200); return "v" + key; }, TimeSpan.FromMinutes(1));

            Assert.Equal(new[] { "v42", "v42", "v42", "v42" }, await Task.WhenAll(cache.FetchAsync(42), cache.FetchAsync(42), cache.FetchAsync(42), cache.FetchAsync(42)));
            Assert.Equal(1, loads);
        }

        [Fact]
        public async Task BatchPopulatedCacheFillsItselfFromItsLoader()
        {
            var loads = 0;
            var cache = new BatchPopulatedCache<string, string>(comparer =>
            {
                loads++;
                return Task.FromResult(new Dictionary<string, string>(comparer) { ["a"] = "1", ["b"] = "2" });
            }, TimeSpan.FromMinutes(1), StringComparer.OrdinalIgnoreCase);

            Assert.Equal("2", await cache.GetAsync("B"));
            Assert.Equal(new[] { "1", "2" }, await cache.GetAllAsync());
            Assert.Equal(2, cache.Count);
            Assert.Equal(1, loads);
            Assert.False((await cache.TryGetAsync("missing")).Success);
        }
    }
}
