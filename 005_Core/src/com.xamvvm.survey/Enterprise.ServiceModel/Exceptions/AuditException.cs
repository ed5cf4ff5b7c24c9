using Enterprise.Serialization;
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Enterprise.Security
{
    [DataRoot("exception")]
    [DataContract(Name = "AuditExceptionDetail", Namespace = "urn:enterprise:security")]
    public class AuditExceptionDetail
    {
        #region Public Constructors

        public AuditExceptionDetail()
        {
            
        }

        public AuditExceptionDetail(Exception exception) 
        {
           
        }

        #endregion

        #region Private Fields

        private AuditExceptionDetail _innerException;

        private string _typeName;

        private string _Message;

        private string _stackTrace;

        #endregion

        #region Public Properties

        [XmlElement(ElementName = "innerException")]
        [DataProperty("innerException", DataSetType.Local)]
        public AuditExceptionDetail InnerException
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }
        
        [XmlElement(ElementName = "type")]
        [DataProperty("type", DataSetType.Local)]
        public string TypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        [XmlElement(ElementName = "message")]
        [DataProperty("message", DataSetType.Local)]
        public string Message
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        [XmlElement(ElementName = "stackTrace")]
        [DataProperty("stackTrace", DataSetType.Local)]
        public string StackTrace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        #endregion
    }
}
