using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents a attribute of a content, such as a summary of a section.
	/// </summary>
	[DataRoot("attribute")]
	[DataContract(Name="ContentAttribute", Namespace="urn:enterprise:content")]
	public class ContentAttribute : ContentItem {

		/// <summary>
		/// The name of the attribute.
		/// </summary>
		private string _name;

		/// <summary>
		/// Gets or sets the name of the attribute.
		/// </summary>
		[DataMember]
		[DataAttribute("name", DataSetType.Content)]
		public string Name { get { return _name; }[MethodImpl(MethodImplOptions.NoInlining)]set { _name = value; } }

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ContentAttribute" /> class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentAttribute() {}
	}
}
