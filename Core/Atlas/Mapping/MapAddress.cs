using System;
using System.Collections.Generic;
using System.Security;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Geography;
using Enterprise.Serialization;

namespace Atlas.Mapping
{
    /// <summary>Describes an address.</summary>
    [ DataContract( Namespace = "urn:atlas:mapping" ),
      DataRoot( "address" )]
    public class MapAddress
    {
        #region Private Attributes
        /// <summary>Stores the Lines.</summary>
        private List<String>   __lines        = new List<String>();
        /// <summary>Stores the City.</summary>
        private String          __city         = null;
        /// <summary>Stores the State.</summary>
        private String          __state        = null;
        /// <summary>Stores the Country.</summary>
        private String          __country      = null;
        /// <summary>Stores the PostalCode.</summary>
        private String          __postalCode   = null;
        /// <summary>Stores the Coordinates.</summary>
        private GeographicPoint __coordinates  = null;
        #endregion
        #region Constructors
        /// <summary>Constructs the object.</summary>
        public MapAddress()
        {

        }
        #endregion
        #region Public Attributes
        /// <summary>Gets or sets the address lines.</summary>
        [ DataMember,
          DataProperty( "line", DataSetType.Request, DataSetType.Response ) ]
        public List<String> Lines { private set { __lines = value; } get { return __lines; } }
        /// <summary>Sets the address city.</summary>
        [ DataMember,
          DataProperty( "city", DataSetType.Request, DataSetType.Response ) ]
        public String City { get { return __city; } set { __city = value; } }
        /// <summary>Sets the address state.</summary>
        [ DataMember,
          DataProperty( "state", DataSetType.Request, DataSetType.Response ) ]
        public String State { get { return __state; } set { __state = value; } }
        /// <summary>Sets the address country.</summary>
        [ DataMember,
          DataProperty( "country", DataSetType.Request, DataSetType.Response ) ]
        public String Country { get { return __country; } set { __country = value; } }
        /// <summary>Sets the address postal code.</summary>
        [ DataMember,
          DataProperty( "postal_code", DataSetType.Request, DataSetType.Response ) ]
        public String PostalCode { get { return __postalCode; } set { __postalCode = value; } }
        /// <summary>Sets the address coordinates.</summary>
        [ DataMember,
          DataProperty( "coordinates", DataSetType.Request, DataSetType.Response ) ]
        public GeographicPoint Coordinates { get { return __coordinates; } set { __coordinates = value; } }
        #endregion
    }
}
