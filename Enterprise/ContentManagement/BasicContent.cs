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
		public ContentDisplay Display { get { return _display; }[MethodImpl(MethodImplOptions.NoInlining)]set { _display = value; } }

		/// <summary>
		/// Represents the content underlying rich content allowance.
		/// </summary>
		private RichContentAllowance _allowance;

		/// <summary>
		/// Gets or sets the content underlying rich content allowance.
		/// </summary>
		[DataMember]
		[DataAttribute("allowance", DataSetType.Content)]
		public RichContentAllowance Allowance { get { return _allowance; }[MethodImpl(MethodImplOptions.NoInlining)]set { _allowance = value; } }

		/// <summary>
		/// The style of the display content.
		/// </summary>
		private string _style;

		/// <summary>
		/// Gets or sets the style of the display content.
		/// </summary>
		[DataMember]
		[DataAttribute("style", DataSetType.Content)]
		public string Style { get { return _style; }[MethodImpl(MethodImplOptions.NoInlining)]set { _style = value; } }

		/// <summary>
		/// Represents the text value of the content.
		/// </summary>
		private string _value;

		/// <summary>
		/// Gets or sets the text value of the content.
		/// </summary>
		[DataMember]
		[DataProperty("value", DataSetType.Content, DataSetType.Inherit)]
		public string Value { get { return _value; }[MethodImpl(MethodImplOptions.NoInlining)]set { _value = value; } }
	}
}
