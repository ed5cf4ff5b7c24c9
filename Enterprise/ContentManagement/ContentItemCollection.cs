using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Provides a collection of content items.
	/// </summary>
	[DataRoot("content")]
	[CollectionDataContract(Name="ContentItemCollection", ItemName="Attribute", Namespace="urn:enterprise:content")]
	[DataEnumeration("body", typeof(ContentItem), DataSetType.Content, DataSetType.Inherit)]
	[DataEnumeration("attribute", typeof(ContentAttribute), DataSetType.Content, DataSetType.Inherit)]
	public class ContentItemCollection : List<ContentItem> {

		/// <summary>
		/// Gets or sets the display of the content item.
		/// </summary>
		[IgnoreDataMember]
		[IgnoreData]
		[XmlIgnore]
		public ContentDisplay Display {[MethodImpl(MethodImplOptions.NoInlining)]get; set; }

		/// <summary>
		/// Gets or sets the content underlying rich content allowance.
		/// </summary>
		[IgnoreDataMember]
		[IgnoreData]
		[XmlIgnore]
		public RichContentAllowance Allowance {[MethodImpl(MethodImplOptions.NoInlining)]get; set; }

		/// <summary>
		/// Gets or sets the style of the display content.
		/// </summary>
		[IgnoreDataMember]
		[IgnoreData]
		[XmlIgnore]
		public string Style {[MethodImpl(MethodImplOptions.NoInlining)]get; set; }

		/// <summary>
		/// Gets or sets the literal value of the content item.
		/// </summary>
		[IgnoreDataMember]
		[IgnoreData]
		[XmlIgnore]
		public string Value {[MethodImpl(MethodImplOptions.NoInlining)]get; set; }

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ContentItemCollection" /> class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentItemCollection() {}
	}
}
