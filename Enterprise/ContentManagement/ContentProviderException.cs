using System;
using System.Runtime.CompilerServices;

namespace Enterprise.ContentManagement {

	/// <summary>
	/// Represents an exception while loading content.
	/// </summary>
	public class ContentProviderException : Exception {

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ContentProviderException" /> class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentProviderException() {}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ContentProviderException" /> class.
		/// </summary>
		/// <param name="message">
		/// The message explaining the exception.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentProviderException(string message) : base(message) {}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ContentProviderException" /> class.
		/// </summary>
		/// <param name="message">
		/// The message explaining the exception.
		/// </param>
		/// <param name="innerException">
		/// The internal exception.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentProviderException(string message, Exception innerException) : base(message, innerException) {}
	}
}
