/*
 * A List of IServiceDocumentation that also satisfies IServiceDocumentationCollection; each
 * constructor forwards to the matching List constructor.
 */
using System.Collections;
using System.Collections.Generic;
using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Routing.Documentation
{
    [DataObject]
    public class ServiceDocumentationCollection 
        : List<IServiceDocumentation>, IServiceDocumentationCollection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceDocumentationCollection() : base() { }

        /// <summary>
        /// Capacity only presizes storage, and the list still starts empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceDocumentationCollection(int capacity) : base(capacity) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceDocumentationCollection(IEnumerable<IServiceDocumentation> collection) : base(collection) { }
	}
}
