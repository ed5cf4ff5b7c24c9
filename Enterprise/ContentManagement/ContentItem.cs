using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {
	/// <summary>
	/// Represents a literal unstructured content item, such as a caption.
	/// </summary>
	[DataRoot("item")]
	[DataContract(Name="ContentItem", Namespace="urn:enterprise:content")]
	[KnownType("GetKnownTypes")]
	public class ContentItem : IContentItem {

		/// <summary>
		/// Represents the display of the content item.
		/// </summary>
		private ContentDisplay _display;

		/// <summary>
		/// Gets or sets the display of the content item.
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
		/// Represents the literal value of the content item.
		/// </summary>
		private string _value;

		/// <summary>
		/// Gets or sets the literal value of the content item.
		/// </summary>
		[DataMember]
		[DataText]
		public string Value { get { return _value; }[MethodImpl(MethodImplOptions.NoInlining)]set { _value = value; } }

		/// <summary>
		/// The list of known types with respect to serialization.
		/// </summary>
		private static List<Type> _knownTypes;
	}
}
