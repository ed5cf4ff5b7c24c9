using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents basic content.
	/// </summary>
	[DataRoot("basic")]
	[DataContract(Name="BasicContent", Namespace="urn:enterprise:content")]
	public class BasicContent : Content, IContentItem {

		/// <summary>
		/// Represents the display of the content.
		/// </summary>
		private ContentDisplay _display;

		/// <summary>
		/// Gets or sets the display of the content.
		/// </summary>
		[DataMember]
		[DataAttribute("display", DataSetType.Content)]
		public ContentDisplay Display {[MethodImpl(MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// Represents the content underlying rich content allowance.
		/// </summary>
		private RichContentAllowance _allowance;

		/// <summary>
		/// Gets or sets the content underlying rich content allowance.
		/// </summary>
		[DataMember]
		[DataAttribute("allowance", DataSetType.Content)]
		public RichContentAllowance Allowance {[MethodImpl(MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// The style of the display content.
		/// </summary>
		private string _style;

		/// <summary>
		/// Gets or sets the style of the display content.
		/// </summary>
		[DataMember]
		[DataAttribute("style", DataSetType.Content)]
		public string Style {[MethodImpl(MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// Represents the text value of the content.
		/// </summary>
		private string _value;

		/// <summary>
		/// Gets or sets the text value of the content.
		/// </summary>
		[DataMember]
		[DataProperty("value", DataSetType.Content, DataSetType.Inherit)]
		public string Value {[MethodImpl(MethodImplOptions.NoInlining)]set { } }
	}
}
