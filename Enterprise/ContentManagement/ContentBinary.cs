using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents binary content, typically an image.
	/// </summary>
	[DataRoot("binary")]
	[DataContract(Name="ContentBinary", Namespace="urn:enterprise:content")]
	public sealed class ContentBinary : Content {

		/// <summary>
		/// The value of the content.
		/// </summary>
		private byte[] _value;

		/// <summary>
		/// Gets or sets the value of the content.
		/// </summary>
		[DataMember]
		[DataText("value", DataSetType.Content)]
		public byte[] Value { get { return _value; }[MethodImpl(MethodImplOptions.NoInlining)]set { _value = value; } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentBinary" />
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentBinary() {}
	}
}
