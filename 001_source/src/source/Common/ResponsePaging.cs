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

		[DataMember]
		[DataAttribute("offset", Enterprise.Serialization.DataSetType.Content)]
		public int? Offset { set { this._offset = (value >= 0) ? value : null; } }

		int? _max;

		[DataMember]
		[DataAttribute("max", Enterprise.Serialization.DataSetType.Content)]
		public int? Max { set { this._max = (value >= 0) ? value : null; } }

		string _sort;

		[DataMember]
		[DataAttribute("sort", Enterprise.Serialization.DataSetType.Content)]
		public string Sort { set { this._sort = value; } }

		Serialization.Enum<SortDirection> _direction;

		[DataMember]
		[DataAttribute("direction", Enterprise.Serialization.DataSetType.Content)]
		public Serialization.Enum<SortDirection> Direction { set { this._direction = value; } }
		#endregion
	}
}
