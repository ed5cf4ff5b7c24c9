using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a collection of properties embedeed into a client's profile
    /// </summary>
    public class ClientProperties : IClientProperties
    {
        private ConcurrentDictionary<string, object> _properties;

        /// <summary>
        /// Instantiates a new instance of <see cref="ClientProperties"/> with no custom properties
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientProperties()
        {
            // Created in the constructor so Set and Clear never meet a null dictionary. The
            // concurrent type lets several threads set properties at once.
            _properties = new ConcurrentDictionary<string, object>();
        }

        /// <summary>
        /// Gets the value of the custom property from the collection
        /// </summary>
        public object this[string key] {
            // The indexer delegates to Set, so both paths share the same overwrite rule.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Set(key, value); }
        }

        /// <summary>
        /// Sets a custom property key and its value
        /// </summary>
        /// <param name="key">The name of the key to set</param>
        /// <param name="value">The value to set</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(string key, object value)
        {
            // Adds the key or replaces its value, so the last writer wins. A null key throws from
            // the dictionary.
            _properties.AddOrUpdate(key, value, (x, y) => value);
        }

        /// <summary>
        /// Clears all the custom properties and their values
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            _properties.Clear();
        }
    }
}
