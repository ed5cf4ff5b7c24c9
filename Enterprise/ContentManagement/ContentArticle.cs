using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents a content article.
	/// </summary>
	[DataRoot("article")]
	[DataContract(Name="ContentArticle", Namespace="urn:enterprise:content")]
	public sealed class ContentArticle : ContentSection {

		/// <summary>
		/// Represents the content author.
		/// </summary>
		private ContentItem _author;

		/// <summary>
		/// Gets or sets the content author.
		/// </summary>
		[DataMember]
		[DataProperty("author", DataSetType.Content, DataSetType.Inherit)]
		public ContentItem Author { get { return _author; }[MethodImpl(MethodImplOptions.NoInlining)]set { _author = value; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentArticle" />
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentArticle() {}
	}
}
