/*
 * Describes a named place by id, name and type strings. Id is bound with DataAttribute, while Name
 * and Type use DataProperty. All three setters are protected internal, so code outside this
 * assembly can assign them only from a subclass.
 */
using System;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Geography
{
	/// <summary>
	/// Represents the details of a specific place.
	/// </summary>
	[DataRoot( "place" )]
    public class PlaceDetail
    {
        #region Fields

        String id;
        String name;
        /// <summary>
        /// A free-form string; this class enforces no set of allowed type values.
        /// </summary>
        String type;

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PlaceDetail" /> type.
		/// </summary>
		public PlaceDetail()
        {
        }

        #endregion

        #region Properties

        [DataAttribute("id", DataSetType.In)]
        public String Id
        {
            get { return id; }
            protected internal set { id = value; }
        }

        [DataProperty("name", DataSetType.In)]
        public String Name
        {
            get { return name; }
            protected internal set { name = value; }
        }

        [DataProperty("type", DataSetType.In)]
        public String Type
        {
            get { return type; }
            protected internal set { type = value; }
        }

		#endregion
	}
}
