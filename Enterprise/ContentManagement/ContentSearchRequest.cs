/*
 * Describes a content search: which provider to ask, the query text, a page of results, culture
 * and region filters and an optional if-modified-since time, written under a "request" root.
 */
namespace Enterprise.ContentManagement
{
	using Enterprise.Collections;
	using Enterprise.Serialization;
	using System;
	using System.Runtime.Serialization;

	[DataRoot("request")]
	[DataContract(Name = "ContentSearchRequest", Namespace = "urn:enterprise:content")]
	public class ContentSearchRequest
	{
		[DataMember]
		[DataProperty("provider", DataSetType.Content, DataSetType.Inherit)]
		public string Provider { get; set; }

		[DataMember]
		[DataProperty("query", DataSetType.Content, DataSetType.Inherit)]
		public string Query { get; set; }

		[DataMember]
		[DataProperty("paging", DataSetType.Content, DataSetType.Inherit)]
		public ResultPage Paging { get; set; }

		/// <summary>
		/// Each filter pairs a FilterListType with the culture strings it applies to.
		/// </summary>
		[DataMember]
		[DataList("culture", DataSetType.Content, DataSetType.Inherit)]
		public FilterList<String> Cultures { get; set; }

		[DataMember]
		[DataList("region", DataSetType.Content, DataSetType.Inherit)]
		public FilterList<String> Regions { get; set; }

		[DataMember]
		[DataProperty("if_modified_since", DataSetType.Content, DataSetType.Inherit)]
		public DateTime? IfModifiedSince { get; set; }
	}
}
