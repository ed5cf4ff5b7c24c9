/*
 * Holds a distance as a decimal amount plus an optional GeographicUnit, labelled "distance" for
 * Foundation.Serialization.
 */
using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("distance")]
    public class GeographicDistance
    {
        #region [ Members ]

        /// <summary>
        /// Nullable, so a distance made by the parameterless constructor has no unit until one is
        /// set. The two-argument constructor always sets one.
        /// </summary>
        private GeographicUnit? _unit;

        #endregion

        #region [ Constructors ]

        public GeographicDistance()
        {
            return;
        }

        public GeographicDistance(decimal distance, GeographicUnit unit)
        {
            Value = distance;
            Unit = unit;
        }

        #endregion

        #region [ Properties ]

        [DataProperty("value")]
        public decimal Value { get; set; }

        [DataAttribute("unit")]
        public GeographicUnit? Unit { get { return _unit; } set { _unit = value; } }

        #endregion
    }
}
