/*
 * A rectangle given by four decimal edges named by compass direction, serialized as "viewport"
 * with each edge as an attribute.
 */
using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("viewport")]
    public class GeographicViewPort
    {
        #region [ Properties ]

        /// <summary>
        /// No check keeps North above South or East above West. Any four values are accepted as
        /// they are.
        /// </summary>
        [DataAttribute("north")]
        public decimal North { get; set; }

        [DataAttribute("south")]
        public decimal South { get; set; }

        [DataAttribute("east")]
        public decimal East { get; set; }

        [DataAttribute("west")]
        public decimal West { get; set; }

        #endregion

        #region [ Public Methods ]

        public virtual void CopyTo(GeographicViewPort destination)
        {
            return;
        }

        #endregion
    }
}
