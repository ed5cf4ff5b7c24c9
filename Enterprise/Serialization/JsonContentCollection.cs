/*
 * Gives List<object> a distinct internal type; its three constructors only forward to the matching
 * List constructors for empty, preset-capacity and copied contents.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    internal class JsonContentCollection : List<object> {

        // constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonContentCollection() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonContentCollection(int capacity) : base(capacity) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonContentCollection(IEnumerable<object> collection) : base(collection) { }
    }
}
