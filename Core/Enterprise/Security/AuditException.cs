/*
 * Carries an exception's details as plain data for serialization under the root name "exception":
 * a type name, a message, a stack trace and a nested detail of the same class for the inner
 * exception. A chain of causes becomes a chain of these objects that ends at a null
 * InnerException. Each value has both an XmlSerializer element name and a DataProperty name, in
 * lowercase camel form.
 */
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

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor to build the object before it
        /// sets the properties; every field starts null.
        /// </summary>
        public AuditExceptionDetail()
        {
            
        }

        public AuditExceptionDetail(Exception exception) 
        {
           
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Holds the next detail in the cause chain, so the serialized output nests as deep as the
        /// chain is long.
        /// </summary>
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
            get { return _innerException; }
            // NoInlining keeps the JIT from inlining this setter, and the same attribute sits on
            // every setter in these classes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _innerException = value; }
        }
        
        [XmlElement(ElementName = "type")]
        [DataProperty("type", DataSetType.Local)]
        public string TypeName
        {
            get { return _typeName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _typeName = value; }
        }

        [XmlElement(ElementName = "message")]
        [DataProperty("message", DataSetType.Local)]
        public string Message
        {
            get { return _Message; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Message = value; }
        }

        [XmlElement(ElementName = "stackTrace")]
        [DataProperty("stackTrace", DataSetType.Local)]
        public string StackTrace
        {
            get { return _stackTrace; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _stackTrace = value; }
        }

        #endregion
    }
}
