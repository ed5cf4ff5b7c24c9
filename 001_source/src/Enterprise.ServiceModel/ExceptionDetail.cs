using System;
using System.Xml.Serialization;
using Enterprise.Serialization;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel {
	/// <summary>
	/// Provides directives concerning the conversion and encoding of exception messages encoded
	/// into service faults and exception detail messages.
	/// </summary>
	[DataContract(Name = "ExceptionDetail", Namespace = "urn:enterprise:servicemodel")]
	[DataRoot("exception")]
	public class ExceptionDetail : IExceptionDetail {
		// Fields
		private static bool _includeExceptionDetail;

		private decimal _statusCode;

		private string _message;

		private string _helpLink;

		private ExceptionDetail _innerException;

		private string _typeName;

		private string _exceptionMessage;

		private string _stackTrace;

		// Properties
		/// <summary>
		/// Gets/sets a value indicating to exception detail information should be included in a generated fault exception or discussion.
		/// </summary>
		public static bool IncludeExceptionDetail { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets the operation success.
		/// </summary>
		[DataMember]
		[DataAttribute("success", DataSetType.Content)]
		[XmlAttribute("success")]
		public bool Success { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a status code indicator for the operation.
		/// </summary>
		[DataMember]
		[DataAttribute("statusCode", DataSetType.Content)]
		[XmlAttribute("statusCode")]
		public decimal StatusCode { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a message that describes the current exception. For localized applications, use a resource key.
		/// </summary>
		[DataMember]
		[DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("message")]
		public string Message { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a message that links to help about the exception.
		/// </summary>
		[DataMember]
		[DataProperty("helpLink", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("helpLink")]
		public string HelpLink { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a logical exception information which occurred prior to the reported exception.
		/// </summary>
		[DataMember]
		[DataProperty("innerException", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("innerException")]
		public ExceptionDetail InnerException { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets an encoded name of the type of exception.
		/// </summary>
		[DataMember]
		[DataProperty("type", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("type")]
		public string TypeName { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets the message that is produced during exception reduction.
		/// </summary>
		[DataMember]
		[DataProperty("exceptionMessage", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("exceptionMessage")]
		public string ExceptionMessage { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// Gets/sets a textual representation of the call stack at the point the exception was thrown.
		/// </summary>
		[DataMember]
		[DataProperty("stackTrace", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("stackTrace")]
		public string StackTrace { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionDetail() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionDetail(string reason, Exception exception) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionDetail(string reason, Exception exception, bool forcePopulation) { }
	}
}
