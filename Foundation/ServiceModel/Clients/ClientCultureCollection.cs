using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// Represents a collecion of user cultures sorted by preference
    /// </summary>
    [DataObject]
    public class ClientCultureCollection : List<string>, IClientCultureCollection
    {
        /// <summary>
        /// Instantiates a new instance of <see cref="ClientCultureCollection"/> with no values
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientCultureCollection() { }

        /// <summary>
        /// Instantiates a new instance of <see cref="ClientCultureCollection"/> with a specific capacity and no values
        /// </summary>
        /// <param name="capacity">The capacity to be initialized with</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientCultureCollection(int capacity) : base(capacity) { }

        /// <summary>
        /// Instantiates a new instance of <see cref="ClientCultureCollection"/> with values from a collection of string
        /// </summary>
        /// <param name="collection">The collection from which values will be initially loaded into the instance</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientCultureCollection(IEnumerable<string> collection) : base(collection) { }
    }
}
