/*
 * Describes an authentication failure as a serializable record under the root name "exception"
 * that implements IExceptionDetail. It pairs an outcome code, held as Enum<AuthenticationResult>,
 * with a readable message and a help link, and with exception data: a type name, a separate
 * exception message, a stack trace and an inner ExceptionDetail. Every value is mapped both as a
 * DataProperty and as a DataMember.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
namespace Enterprise.Security.Authentication
{
    [DataRoot("exception")]
    [DataContract(Name = "AuthenticationFault", Namespace = "urn:enterprise:security:authentication")]
    public class AuthenticationFault : IExceptionDetail
    {
        #region Public Constructor

        /// <summary>
        /// Leaves every field at its default; the values are filled in through the setters.
        /// </summary>
        public AuthenticationFault() { }

        #endregion

        #region Private Fields

        private Enum<AuthenticationResult> _Result;

        /// <summary>
        /// Message and ExceptionMessage are stored separately and mapped to different names,
        /// "message" and "exceptionMessage", so setting one never changes the other.
        /// </summary>
        private string _Message;

        private string _HelpLink;

        /// <summary>
        /// Typed as ExceptionDetail rather than AuthenticationFault, so the nested cause uses that
        /// other contract.
        /// </summary>
        private ExceptionDetail _InnerException;

        private string _TypeName;

        private string _ExceptionMessage;

        private string _StackTrace;

        #endregion

        #region IExceptionDetail Members
        [DataProperty("result", DataSetType.Local)]
        [DataMember]
        public Enum<AuthenticationResult> Result
        {
            get { return _Result; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Result = value; }
        }


        [DataProperty("message", DataSetType.Local)]
        [DataMember]
        public string Message
        {
            get { return _Message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Message = value; }
        }

        /// <summary>
        /// HelpLink is a plain string, and nothing here checks its format.
        /// </summary>
        [DataProperty("helpLink", DataSetType.Local)]
        [DataMember]
        public string HelpLink
        {
            get { return _HelpLink; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _HelpLink = value; }
        }

        [DataProperty("innerException", DataSetType.Local)]
        [DataMember]
        public ExceptionDetail InnerException
        {
            get { return _InnerException; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _InnerException = value; }
        }

        [DataProperty("typeName", DataSetType.Local)]
        [DataMember]
        public string TypeName
        {
            get { return _TypeName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _TypeName = value; }
        }

        [DataProperty("exceptionMessage", DataSetType.Local)]
        [DataMember]
        public string ExceptionMessage
        {
            get { return _ExceptionMessage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ExceptionMessage = value; }
        }

        [DataProperty("stackTrace", DataSetType.Local)]
        [DataMember]
        public string StackTrace
        {
            get { return _StackTrace; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _StackTrace = value; }
        }

        #endregion
    }
}
