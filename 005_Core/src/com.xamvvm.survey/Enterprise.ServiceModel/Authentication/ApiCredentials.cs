using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;
namespace Enterprise.Security.Authentication
{
    [DataRoot("credentials")]
    [DataContract(Name = "ApiCredentials", Namespace = "urn:enterprise:security:authentication")]
    public class ApiCredentials
    {
        #region Public Constructor

        public ApiCredentials() { }

        #endregion

        #region Private Fields

        private string _PrincipalName;

        private string _Password;

        private string _Domain;

        private string _Signature;

        private string _SignatureMethod;

        private string _AuthenticationMode;

        private string _AuthenticationVersion;

        private string _AuthenticationCallback;

        private string _Nonce;

        private string _RequestState;

        private DateTime? _Timestamp;

        private ParametersDictionary _Parameters;

        #endregion

        #region Public Properties

        [DataAttribute("principal", DataSetType.Local)]
        [DataMember]
        public string PrincipalName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("password", DataSetType.Local)]
        [DataMember]
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("domain", DataSetType.Local)]
        [DataMember]
        public string Domain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("signature", DataSetType.Local)]
        [DataMember]
        public string Signature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("signature_method", DataSetType.Local)]
        [DataMember]
        public string SignatureMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("authentication_mode", DataSetType.Local)]
        [DataMember]
        public string AuthenticationMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("authentication_version", DataSetType.Local)]
        [DataMember]
        public string AuthenticationVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("authentication_callback", DataSetType.Local)]
        [DataMember]
        public string AuthenticationCallback
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("nonce", DataSetType.Local)]
        [DataMember]
        public string Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("request_state", DataSetType.Local)]
        [DataMember]
        public string RequestState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("timestamp", DataSetType.Local)]
        [DataMember]
        public DateTime? Timestamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("parameters", DataSetType.Local)]
        [DataMember]
        public ParametersDictionary Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        #endregion
    }
}
