using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Provides a collection of content.
	/// </summary>
	[DataRoot("sections")]
	[CollectionDataContract(Name="ContentCollection", ItemName="Section", Namespace="urn:enterprise:content")]
	[DataEnumeration("section", typeof(ContentSection), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("article", typeof(ContentArticle), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("reference", typeof(ContentReference), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("binary", typeof(ContentBinary), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("summary", typeof(ContentSummary), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("xml", typeof(ContentXml), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("template", typeof(ContentTemplate), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("basic", typeof(BasicContent), DataSetType.Content, DataSetType.Inherit)]
	public class ContentCollection : List<Content> {

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentCollection" />
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentCollection() {}
	}
}
