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

        public AuthenticationFault() { }

        #endregion

        #region Private Fields

        private Enum<AuthenticationResult> _Result;

        private string _Message;

        private string _HelpLink;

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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }


        [DataProperty("message", DataSetType.Local)]
        [DataMember]
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("helpLink", DataSetType.Local)]
        [DataMember]
        public string HelpLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("innerException", DataSetType.Local)]
        [DataMember]
        public ExceptionDetail InnerException
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("typeName", DataSetType.Local)]
        [DataMember]
        public string TypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("exceptionMessage", DataSetType.Local)]
        [DataMember]
        public string ExceptionMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("stackTrace", DataSetType.Local)]
        [DataMember]
        public string StackTrace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        #endregion
    }
}
