/*
 * Carries the result of a content call: a status code, a message, any request errors, one Content
 * item and its culture, region, provider, uri, oid and expiry. Status code, culture, region,
 * provider and expires are written as attributes of the "response" root; the rest are written as
 * child elements.
 */
namespace Enterprise.ContentManagement
{
    using Enterprise.Serialization;
	using Enterprise.ServiceModel;
	using System;
	using System.Runtime.Serialization;
	
	[DataRoot("response")]
	[DataContract(Name = "ContentResponse", Namespace = "urn:enterprise:content")]
    public class ContentResponse : IAck
    {
        [DataMember]
        [DataAttribute("status_code", DataSetType.Content)]
        public decimal StatusCode { set; get; }

        [DataMember]
        [DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
        public string Message { get; set; }

        [DataMember]
        [DataProperty("exceptions", DataSetType.Content, DataSetType.Inherit)]
        public RequestErrorCollection Exceptions { set; get; }

		/// <summary>
		/// Each DataList pairs an element name with the Content type used for it, so a "section"
		/// element maps to ContentSection and a "template" element to ContentTemplate; "content"
		/// names the base type itself.
		/// </summary>
		[DataMember]
		[DataList("content", DataSetType.Content, DataSetType.Inherit)]
		[DataList("section", typeof(ContentSection), DataSetType.Content, DataSetType.Inherit)]
		[DataList("article", typeof(ContentArticle), DataSetType.Content, DataSetType.Inherit)]
		[DataList("reference", typeof(ContentReference), DataSetType.Content, DataSetType.Inherit)]
		[DataList("binary", typeof(ContentBinary), DataSetType.Content, DataSetType.Inherit)]
		[DataList("summary", typeof(ContentSummary), DataSetType.Content, DataSetType.Inherit)]
		[DataList("xml", typeof(ContentXml), DataSetType.Content, DataSetType.Inherit)]
		[DataList("template", typeof(ContentTemplate), DataSetType.Content, DataSetType.Inherit)]
		[DataList("basic", typeof(BasicContent), DataSetType.Content, DataSetType.Inherit)]
		public Content Content { set; get; }

		[DataMember]
		[DataAttribute("culture", DataSetType.Content)]
		public string Culture { set; get; }

		[DataMember]
		[DataAttribute("region", DataSetType.Content)]
		public string Region { set; get; }

		[DataMember]
		[DataAttribute("provider", DataSetType.Content)]
		public string Provider { set; get; }

		[DataMember]
		[DataProperty("uri", DataSetType.Content, DataSetType.Inherit)]
		public string Uri { set; get; }

		[DataMember]
		[DataProperty("oid", DataSetType.Content, DataSetType.Inherit)]
		public OpenIdentifier Oid { set; get; }

		/// <summary>
		/// Nullable, so a response can leave the expiry unset.
		/// </summary>
		[DataMember]
		[DataAttribute("expires", DataSetType.Content)]
		public TimeSpan? Expires { set; get; }
	}
}
