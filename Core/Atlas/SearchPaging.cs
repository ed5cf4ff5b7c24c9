using System;
using System.Security;
using System.Runtime.Serialization;

using Enterprise;
using Enterprise.Serialization;

namespace Atlas
{
    /// <summary>Describes how to page search results.</summary>
    /// <jsonExample>{
    ///   "offset":0,
    ///   "max":25,
    ///   "sort":"title",
    ///   "direction":"descending"
    /// }</jsonExample>
    [DataContract( Namespace = "urn:atlas" ),
     DataRoot( "search_paging" )]
    public class SearchPaging
    {
        #region Private Attributes
        /// <summary>Stores the Offset.</summary>
        private Int32?            _offset    = null;
        /// <summary>Stores the Max.</summary>
        private Int32?            _max       = null;
        /// <summary>Stores the Sort.</summary>
        private String            __sort      = null;
        /// <summary>Stores the Direction.</summary>
        private Enum<SortDirection> __direction = null;
        #endregion

        #region Public Attributes
        /// <summary>Sets the offset.</summary>
        [ DataMember,
          DataAttribute( "offset", DataSetType.Request ) ]
        public Int32? Offset { get { return _offset; } set { _offset = value; } }
        /// <summary>Sets the max results to return.</summary>
        [DataMember, 
          DataAttribute( "max", DataSetType.Request )]
        public Int32? Max { get { return _max; } set { _max = value; } }
        /// <summary>Sets the sort.</summary>
        [DataMember, 
          DataAttribute( "sort", DataSetType.Request )]
        public String Sort { get { return __sort; } set { __sort = value; } }
        /// <summary>Sets the sort direction.</summary>
        [ DataMember,
          DataAttribute( "direction", DataSetType.Request ) ]
        public Enum<SortDirection> Direction { get { return __direction; } set { __direction = value; } }
        #endregion
    }
}
