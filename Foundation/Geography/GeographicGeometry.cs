/*
 * Groups the shape of a geographic feature, serialized as "geometry": a single GeographicPoint
 * location, a GeographicViewPort box, and a GeographicBoundsCollection of outline points. After
 * the parameterless constructor all three are null, so readers must check each one before use.
 */
using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("geometry")]
    public class GeographicGeometry
    {
        #region [ Members ]

        private GeographicPoint _location;
        private GeographicViewPort _viewPort;
        private GeographicBoundsCollection _bounds;

        #endregion

        #region [ Constructors ]

        public GeographicGeometry()
        {
            return;
        }

        #endregion

        #region [ Properties ]

        [DataProperty("location")]
        public GeographicPoint Location { get { return _location; } set { _location = value; } }

        [DataProperty("viewport")]
        public GeographicViewPort ViewPort { get { return _viewPort; } set { _viewPort = value; } }

        /// <summary>
        /// The setter stores the given list reference as it is, so later changes made through that
        /// list show up here too.
        /// </summary>
        [DataProperty("bounds")]
        public GeographicBoundsCollection Bounds { get { return _bounds; } set { _bounds = value; } }

        #endregion

        #region [ Methods ]

        public virtual void CopyTo(GeographicGeometry destination)
        {
            return;
        }

        #endregion
    }
}
