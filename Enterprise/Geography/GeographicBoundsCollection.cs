using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Enterprise.Geography
{
    /// <summary>
    /// Represents a container list collection for a set of geographical bounds <see cref="GeographicPoint"/> objects.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The nature of geological measurements deal significantly with point coordinates. Many algorithms, such as self-intersecting polygons and 
    /// nearest neighbors, would require long and complex code. This class provides instances with the ability to measure and manipulate points collections.
    /// </para>
    /// </remarks>
    [DataRoot("bounds")]
    [CollectionDataContract(Namespace = "urn:enterprise:geography", Name = "GeographicBoundsCollection")]
    public class GeographicBoundsCollection : List<GeographicPoint>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicBoundsCollection"/> class.
        /// </summary>
        /// <remarks>
        /// This method creates a new instance with the default initial distance members and the default capacity.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeographicBoundsCollection()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicBoundsCollection"/> class.
        /// </summary>
        /// <param name="capacity">The initial capacity.</param>
        /// <remarks>
        /// This method creates a new instance with the default initial distance members and the specified capacity.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeographicBoundsCollection(Int32 capacity)
            : base(capacity)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicBoundsCollection"/> class.
        /// </summary>
        /// <param name="collection">The collection of initial items.</param>
        /// <remarks>
        /// <para>
        /// This method creates a new instance with the specified collection of points. This collection must implement <see cref="IEnumerable{T}"/>.
        /// </para>
        /// <para>
        /// The capacity of the container will be automatically determined from the input <see cref="IEnumerable{T}"/> instance.
        /// </para>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeographicBoundsCollection(IEnumerable<GeographicPoint> collection)
            : base(collection)
        {

        }
    }
}
