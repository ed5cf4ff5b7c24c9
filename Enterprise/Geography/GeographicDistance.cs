using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Enterprise.Geography
{
    /// <summary>
    /// Represents the structure for a geographic distance.
    /// </summary>
    [DataRoot("distance")]
    [DataContract(Namespace = "urn:enterprise:geography", Name = "GeographicDistance")]
    public class GeographicDistance
    {
        // The distance value for the instance.
        private Decimal _distance;

        // The unit of distance associated with this instance.
        private Enum<GeographicUnit> _unit;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicDistance"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeographicDistance()
            : base()
        {
            // Nothing additional.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicDistance"/> class.
        /// </summary>
        /// <param name="distance">The initial distance value.</param>
        /// <param name="unit">The distance unit for the specified value.</param>
        /// <remarks>
        /// This method constructs a geographic distance instance for the specified arguments.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeographicDistance(Decimal distance, GeographicUnit unit)
        {
            // Assign local information.
            this._distance = distance;
            this._unit = unit;
        }

        /// <summary>
        /// When set in an inherited class, this property allows for the overriding of the current distance value that defines the radius of this instance.
        /// </summary>
        /// <value>A new <see cref="Decimal"/> radius value, defined in <see cref="Unit"/> units.</value>
        /// <remarks>
        /// This method allows inherited classes to assign different distance / radii to this instance.
        /// The value specified represents the value of the distance member, of the type of the isntance's unit.
        /// </remarks>
        [DataMember]
        [DataText("value", DataSetType.Content)]
        public Decimal Value 
        { get { return this._distance; } 
            [MethodImpl(MethodImplOptions.NoInlining)]set { this._distance = value; } 
        }

        /// <summary>
        /// Gets the measurement unit used by the instance.
        /// </summary>
        /// <remarks>
        /// This member is used to determine the measurement unit used by this instance.
        /// </remarks>
        [DataMember]
        [DataAttribute("unit", DataSetType.Content)]
        public Enum<GeographicUnit> Unit
        { get { return this._unit; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { this._unit = value; }
        }
    }
}
