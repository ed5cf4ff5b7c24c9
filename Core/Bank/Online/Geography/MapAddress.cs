/*
 * Holds a postal address as street lines plus city, state, country, postal code and a
 * GeographicPoint, each read under its DataProperty name. Lines has a private setter, and nothing
 * here creates the list, so Lines can be null and callers must check it before adding to it.
 */
using System;
using System.Collections.Generic;
using Enterprise;
using Enterprise.Geography;
using Enterprise.Serialization;

namespace Bank.Online.Geography
{
	/// <summary>
	/// Represents the details of a physical address.
	/// </summary>
	[DataRoot( "address" )]
    public class MapAddress
    {
        #region Fields

        List<String> lines;
        String city;
        String state;
        String country;
        /// <summary>
        /// A string, so postal codes with letters or leading zeros keep their exact form.
        /// </summary>
        String postalCode;
        GeographicPoint coordinates;

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MapAddress" /> type.
		/// </summary>
		public MapAddress()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Bound under the singular data name 'line' while the property is the plural Lines.
        /// </summary>
        [DataProperty( "line", DataSetType.In )]
        public List<String> Lines
        {
            get { return lines; }
            private set { lines = value; }
        }

        [DataProperty( "city", DataSetType.In )]
        public String City
        {
            get { return city; }
            set { city = value; }
        }

        [DataProperty( "state", DataSetType.In )]
        public String State
        {
            get { return state; }
            set { state = value; }
        }

        [DataProperty( "country", DataSetType.In )]
        public String Country
        {
            get { return country; }
            set { country = value; }
        }

        [DataProperty( "postal_code", DataSetType.In )]
        public String PostalCode
        {
            get { return postalCode; }
            set { postalCode = value; }
        }

        [DataProperty( "coordinates", DataSetType.In )]
        public GeographicPoint Coordinates
        {
            get { return coordinates; }
            set { coordinates = value; }
        }

		#endregion
	}
}
