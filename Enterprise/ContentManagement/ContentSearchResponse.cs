/*
 * Describes a content search reply as a result page that also carries a numeric status, a message,
 * request errors and the content items found, tagged with the data root name response.
 */
namespace Enterprise.ContentManagement
{
	using Enterprise.Collections;
	using Enterprise.Serialization;
	using Enterprise.ServiceModel;
	using System.Runtime.Serialization;

	[DataRoot("response")]
	[DataContract(Name = "ContentSearchResponse", Namespace = "urn:enterprise:content")]
	public class ContentSearchResponse : ResultPage, IAck
	{
		/// <summary>
		/// Unlike the other members, the status is mapped as a data attribute rather than as a data
		/// property.
		/// </summary>
		[DataMember]
		[DataAttribute("status_code", DataSetType.Content)]
		public decimal StatusCode { get; set; }

		[DataMember]
		[DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
		public string Message { get; set; }

		[DataMember]
		[DataProperty("exceptions", DataSetType.Content, DataSetType.Inherit)]
		public RequestErrorCollection Exceptions { get; set; }

		[DataMember]
		[DataProperty("items", DataSetType.Content, DataSetType.Inherit)]
		public ContentCollection Items { get; set; }
	}
}
