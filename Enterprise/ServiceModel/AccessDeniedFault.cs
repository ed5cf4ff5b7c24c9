using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel {
	/// <summary>
	/// A data transport for describing an error condition resulting from an unauthorized request.
	/// </summary>
	[DataContract(Name = "AccessDeniedFault", Namespace = "urn:enterprise:servicemodel")]
	public class AccessDeniedFault : IExceptionDetail {
		// Fields
		private string _message;

		private string _helpLink;

		private ExceptionDetail _innerException;

		private string _typeName;

		private string _exceptionMessage;

		private string _stackTrace;

		// Properties
		/// <summary>
		/// Gets/sets a message that describes the current exception. For localized applications, use a resource key.
		/// </summary>
		[DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("message")]
		public string Message { get { return _message; } [MethodImpl(MethodImplOptions.NoInlining)] set { _message = value; } }

		/// <summary>
		/// Gets/sets a message that links to help about the exception.
		/// </summary>
		[DataProperty("helpLink", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("helpLink")]
		public string HelpLink { get { return _helpLink; } [MethodImpl(MethodImplOptions.NoInlining)] set { _helpLink = value; } }

		/// <summary>
		/// Gets/sets a logical exception information which occurred prior to the reported exception.
		/// </summary>
		[DataProperty("innerException", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("innerException")]
		public ExceptionDetail InnerException { get { return _innerException; } [MethodImpl(MethodImplOptions.NoInlining)] set { _innerException = value; } }

		/// <summary>
		/// Gets/sets an encoded name of the type of exception.
		/// </summary>
		[DataProperty("type", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("type")]
		public string TypeName { get { return _typeName; } [MethodImpl(MethodImplOptions.NoInlining)] set { _typeName = value; } }

		/// <summary>
		/// Gets/sets the message that is produced during exception reduction.
		/// </summary>
		[DataProperty("exceptionMessage", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("exceptionMessage")]
		public string ExceptionMessage { get { return _exceptionMessage; } [MethodImpl(MethodImplOptions.NoInlining)] set { _exceptionMessage = value; } }

		/// <summary>
		/// Gets/sets a textual representation of the call stack at the point the exception was thrown.
		/// </summary>
		[DataProperty("stackTrace", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("stackTrace")]
		public string StackTrace { get { return _stackTrace; } [MethodImpl(MethodImplOptions.NoInlining)] set { _stackTrace = value; } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccessDeniedFault() { }
	}
}
