/*
 * A List of IConfigurationProvider objects whose three constructors pass straight to List<T>
 * (empty, with an initial capacity, or copied from a sequence); it adds nothing else.
 */
using System.Collections.Generic;

namespace Foundation.Configuration
{
    public partial class ConfigurationProviderCollection : List<IConfigurationProvider>
    {
        public ConfigurationProviderCollection()
        {
        }

        public ConfigurationProviderCollection(int capacity) 
            : base(capacity)
        {
        }

        public ConfigurationProviderCollection(IEnumerable<IConfigurationProvider> collection) 
            : base(collection)
        {
        }
    }
}
