using System;
using System.Collections;
using System.Collections.Generic;

using Foundation.Discovery;

namespace Foundation.Serialization
{
    /// <summary>
    /// Represents a collection of <see cref="IDependencyMap"/> values.
    /// </summary>
    public class DependencyMapCollection : List<IDependencyMap>, IDependencyMapCollection
    {
        #region DependencyMapCollection() Constructors

        /// <summary>
        /// Initializes a new instance of the <c>DependencyMapCollection</c> object.
        /// </summary>
        public DependencyMapCollection() : base() { }

        /// <summary>
        /// Initializes a new instance of the <c>DependencyMapCollection</c> object.
        /// </summary>
        public DependencyMapCollection(Int32 capacity) : base(capacity) { }

        /// <summary>
        /// Initializes a new instance of the <c>DependencyMapCollection</c> object.
        /// </summary>
        public DependencyMapCollection(IEnumerable<IDependencyMap> collection) : base(collection) { }
        #endregion DependencyMapCollection() Constructors
    }
}
