/*
 * Models a content summary with the same attributes as a section (dates, changed flag, display,
 * style) but only a title and a summary item as child elements, with no body or nested sections.
 */
namespace Enterprise.ContentManagement
{
    using Enterprise.Serialization;
	using System;
	using System.Collections.Generic;
    using System.Runtime.Serialization;

	[DataRoot("summary")]
	[DataContract(Name = "ContentSummary", Namespace = "urn:enterprise:content")]
	[KnownType("GetKnownTypes")]
	public partial class ContentSummary : Content
	{
		/// <summary>
		/// Static, one list shared by every summary, for the GetKnownTypes method named in the
		/// KnownType attribute.
		/// </summary>
		private static List<Type> _knownTypes;

        [DataMember]
        [DataAttribute("publish_date", DataSetType.Content)]
        public DateTime? PublishDate { set; get; }

        [DataMember]
        [DataAttribute("last_build_date", DataSetType.Content)]
        public DateTime? LastBuildDate { set; get; }

        [DataMember]
        [DataAttribute("has_changed", DataSetType.Content)]
        public Boolean? HasChanged { set; get; }

        [DataMember]
        [DataAttribute("display", DataSetType.Content)]
        public ContentDisplay Display { set; get; }

        [DataMember]
        [DataAttribute("style", DataSetType.Content)]
        public String Style { set; get; }

        /// <summary>
        /// Order 0 then 1 writes the title before the summary.
        /// </summary>
        [DataMember]
        [DataProperty("title", DataSetType.Content, DataSetType.Inherit, Order = 0)]
        public ContentItem Title { set; get; }

        [DataMember]
        [DataProperty("summary", DataSetType.Content, DataSetType.Inherit, Order = 1)]
        public ContentItem Summary { set; get; }
	}
}
