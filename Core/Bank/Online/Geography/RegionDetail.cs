/*
 * Describes a region by id, name, type, its RegionCodes and a lock flag. Id is bound as a
 * DataAttribute and the rest as DataProperty. Every setter except the one for IsLocked is
 * protected internal, so outside this assembly only subclasses can change those values.
 */
using System;
using Enterprise;
using Enterprise.Serialization;

namespace Bank.Online.Geography
{
	/// <summary>
	/// Represents the details of a specific geographic region.
	/// </summary>
	[DataRoot("region")]
    public class RegionDetail
    {
        #region Fields

        String id;
        String name;
        String type;
        /// <summary>
        /// Stays null until data supplies it, because nothing here creates a RegionCodes.
        /// </summary>
        RegionCodes codes;
		Boolean isLocked;

        #endregion

        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RegionDetail" /> type.
		/// </summary>
		public RegionDetail()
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

        [DataProperty("codes", DataSetType.In)]
        public RegionCodes Codes
        {
            get { return codes; }
            protected internal set { codes = value; }
        }

		/// <summary>
		/// Bound under the data name 'locked' rather than 'is_locked'; being a plain Boolean, it
		/// reads false whenever it is never set.
		/// </summary>
		[DataProperty("locked", DataSetType.In)]
		public Boolean IsLocked
		{
			get { return isLocked; }
			set { isLocked = value; }
		}

		#endregion
	}
}
