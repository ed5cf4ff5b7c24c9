/*
 * Carries paging and sort settings, written under the root name "paging". Each property is mapped
 * as a data attribute and is also exposed as a DataMember.
 */
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Enterprise.ServiceModel
{
	[DataRoot("paging")]
	[DataContract(Name = "ResponsePaging", Namespace = "urn:enterprise:entities")]
	public class ResponsePaging
	{
		#region Paging
		int? _offset;

		/// <summary>
		/// The lifted comparison turns negatives and null alike into null: setting 20 stores 20,
		/// while -1 or null stores null, so Offset and Max are never negative.
		/// </summary>
		[DataMember]
		[DataAttribute("offset", Enterprise.Serialization.DataSetType.Content)]
		public int? Offset { get { return _offset; } set { this._offset = (value >= 0) ? value : null; } }

		int? _max;

		[DataMember]
		[DataAttribute("max", Enterprise.Serialization.DataSetType.Content)]
		public int? Max { get { return _max; } set { this._max = (value >= 0) ? value : null; } }

		string _sort;

		[DataMember]
		[DataAttribute("sort", Enterprise.Serialization.DataSetType.Content)]
		public string Sort { get { return this._sort; } set { this._sort = value; } }

		Enterprise.Enum<SortDirection> _direction;

		[DataMember]
		[DataAttribute("direction", Enterprise.Serialization.DataSetType.Content)]
		public Enterprise.Enum<SortDirection> Direction { get { return this._direction; } set { this._direction = value; } }
		#endregion
	}
}
