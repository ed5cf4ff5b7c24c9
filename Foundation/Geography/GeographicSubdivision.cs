/*
 * Describes one administrative level by a type string, a code and a display name, serialized as
 * "subdivision". The static fields give the type strings for country, state and city.
 */
using Foundation.Serialization;

namespace Foundation.Geography
{
    [DataObject("subdivision")]
    public class GeographicSubdivision
    {
        #region [ Constants ]

        /// <summary>
        /// These are static readonly rather than const, so they can't be used as switch case labels
        /// or attribute arguments. Compare Type against them with string equality instead.
        /// </summary>
        public static readonly string Country = "COUNTRY";

        public static readonly string State = "STATE";

        public static readonly string City = "CITY";

        #endregion

        #region [ Members ]

        private string _type;
        private string _code;
        private string _name;

        #endregion

        #region [ Constructors ]

        public GeographicSubdivision()
        {
            return;
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Nothing limits Type to the Country, State and City values. Any string, or null, can be
        /// stored here.
        /// </summary>
        [DataProperty("type")]
        public string Type { get { return _type; } set { _type = value; } }

        [DataProperty("code")]
        public string Code { get { return _code; } set { _code = value; } }

        [DataProperty("name")]
        public string Name { get { return _name; } set { _name = value; } }

        #endregion

        #region [ Public Methods ]

        public virtual void CopyTo(GeographicSubdivision instance)
        {
            return;
        }

        #endregion
    }
}
