/*
 * Mutable ICacheSettings holding Expiration, an optional MaximumCapacity (when it is null, Cache
 * skips capacity eviction) and an ExcludeIfDefault flag.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Foundation.Caching
{
    public class CacheSettings : ICacheSettings
    {
        private int? _maximumCapacity;
        private bool _excludeIfDefault;

        /// <summary>
        /// One shared instance, created once. Changing it affects every cache that was built
        /// without explicit settings.
        /// </summary>
        public static CacheSettings Default { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new CacheSettings();

        public TimeSpan Expiration { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int? MaximumCapacity { get => this._maximumCapacity; [MethodImpl(MethodImplOptions.NoInlining)] set => this._maximumCapacity = value; }
        public bool ExcludeIfDefault { get => this._excludeIfDefault; [MethodImpl(MethodImplOptions.NoInlining)] set => this._excludeIfDefault = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Invalidate()
        {

        }
    }
}
