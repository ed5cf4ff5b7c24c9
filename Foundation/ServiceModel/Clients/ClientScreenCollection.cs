using System;
using System.Collections.Generic;
using Foundation.Serialization;

namespace Foundation.ServiceModel.Clients
{
    /// <summary>
    /// A collection of <see cref="IClientScreen"/> object models.
    /// </summary>
    [DataObject]
    public class ClientScreenCollection : List<IClientScreen>, IClientScreenCollection
    {
        #region ClientScreenCollection() Constructors

        /// <summary>
        /// Initializes a new instance of the <c>ClientScreenCollection</c> object.
        /// </summary>
        public ClientScreenCollection() : base() { }

        /// <summary>
        /// Initializes a new instance of the <c>ClientScreenCollection</c> object.
        /// </summary>
        public ClientScreenCollection(Int32 capacity) : base(capacity) { }

        /// <summary>
        /// Initializes a new instance of the <c>ClientScreenCollection</c> object.
        /// </summary>
        public ClientScreenCollection(IEnumerable<IClientScreen> collection) : base(collection) { }
        #endregion ClientScreenCollection() Constructors
    }
}
