/*
 * A list of ResourceDirectory items tagged with the DataObject name "directories". Its
 * constructors pass through to List<T> for an empty, capacity-sized or copied list.
 */
using System.Collections.Generic;

using Foundation.Serialization;

namespace Foundation.Localization
{
    [DataObject("directories")]
    public class ResourceDirectoryCollection : List<ResourceDirectory>
    {
        public ResourceDirectoryCollection() : base() { }
        public ResourceDirectoryCollection(int capacity) : base(capacity) { }
        public ResourceDirectoryCollection(IEnumerable<ResourceDirectory> collection) : base(collection) { }
    }
}
