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
		public static bool IncludeExceptionDetail { get { return _includeExceptionDetail; } [MethodImpl(MethodImplOptions.NoInlining)] set { _includeExceptionDetail = value; } }

		/// <summary>
		/// Gets/sets the operation success.
		/// </summary>
		[DataMember]
		[DataAttribute("success", DataSetType.Content)]
		[XmlAttribute("success")]
		public bool Success { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

		/// <summary>
		/// Gets/sets a status code indicator for the operation.
		/// </summary>
		[DataMember]
		[DataAttribute("statusCode", DataSetType.Content)]
		[XmlAttribute("statusCode")]
		public decimal StatusCode { get { return _statusCode; } [MethodImpl(MethodImplOptions.NoInlining)] set { _statusCode = value; } }

		/// <summary>
		/// Gets/sets a message that describes the current exception. For localized applications, use a resource key.
		/// </summary>
		[DataMember]
		[DataProperty("message", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("message")]
		public string Message { get { return _message; } [MethodImpl(MethodImplOptions.NoInlining)] set { _message = value; } }

		/// <summary>
		/// Gets/sets a message that links to help about the exception.
		/// </summary>
		[DataMember]
		[DataProperty("helpLink", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("helpLink")]
		public string HelpLink { get { return _helpLink; } [MethodImpl(MethodImplOptions.NoInlining)] set { _helpLink = value; } }

		/// <summary>
		/// Gets/sets a logical exception information which occurred prior to the reported exception.
		/// </summary>
		[DataMember]
		[DataProperty("innerException", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("innerException")]
		public ExceptionDetail InnerException { get { return _innerException; } [MethodImpl(MethodImplOptions.NoInlining)] set { _innerException = value; } }

		/// <summary>
		/// Gets/sets an encoded name of the type of exception.
		/// </summary>
		[DataMember]
		[DataProperty("type", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("type")]
		public string TypeName { get { return _typeName; } [MethodImpl(MethodImplOptions.NoInlining)] set { _typeName = value; } }

		/// <summary>
		/// Gets/sets the message that is produced during exception reduction.
		/// </summary>
		[DataMember]
		[DataProperty("exceptionMessage", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("exceptionMessage")]
		public string ExceptionMessage { get { return _exceptionMessage; } [MethodImpl(MethodImplOptions.NoInlining)] set { _exceptionMessage = value; } }

		/// <summary>
		/// Gets/sets a textual representation of the call stack at the point the exception was thrown.
		/// </summary>
		[DataMember]
		[DataProperty("stackTrace", DataSetType.Content, DataSetType.Inherit)]
		[XmlElement("stackTrace")]
		public string StackTrace { get { return _stackTrace; } [MethodImpl(MethodImplOptions.NoInlining)] set { _stackTrace = value; } }

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionDetail() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionDetail(string reason, Exception exception) : this(reason, exception, false) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExceptionDetail(string reason, Exception exception, bool forcePopulation) {
			Message = reason;
			if (exception != null && (forcePopulation || IncludeExceptionDetail)) {
				TypeName = exception.GetType().FullName; ExceptionMessage = exception.Message; StackTrace = exception.StackTrace; HelpLink = exception.HelpLink;
				InnerException = exception.InnerException == null ? null : new ExceptionDetail(exception.InnerException.Message, exception.InnerException, forcePopulation);
			}
		}
	}
}
