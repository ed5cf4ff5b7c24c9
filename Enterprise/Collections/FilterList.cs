/*
 * Holds a filter as a FilterListType plus a list of items, written under a "filter" root with the
 * type as an attribute and each item as an "item" element.
 */
namespace Enterprise.Collections
{
	using Enterprise.Serialization;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	[DataRoot("filter")]
	[DataContract(Namespace = "urn:enterprise:entities")]
	public class FilterList<T>
	{
		[DataMember]
		[DataAttribute("type", DataSetType.Content)]
		public FilterListType FilterType { set; get; }

		[DataMember]
		[DataList("item", DataSetType.Content, DataSetType.Inherit)]
		public List<T> Items { set; get; }
	}
}
