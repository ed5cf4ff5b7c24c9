/*
 * Holds one set of credentials for an API call as a serializable record under the root name
 * "credentials". Each scalar value is written as a DataAttribute with a lowercase,
 * underscore-separated name such as "signature_method", while Parameters is written as a
 * DataProperty. All twelve values also carry DataMember for DataContractSerializer. The class has
 * no logic: values go in through the setters and come back unchanged from the getters.
 */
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

        /// <summary>
        /// Leaves every field null, including Parameters, which nothing in this class creates.
        /// </summary>
        public ApiCredentials() { }

        #endregion

        #region Private Fields

        private string _PrincipalName;

        /// <summary>
        /// Kept as a plain string field and mapped like the other values, so it appears in the
        /// serialized form as the "password" attribute.
        /// </summary>
        private string _Password;

        private string _Domain;

        /// <summary>
        /// Signature and SignatureMethod are independent strings, and nothing here computes or
        /// checks the signature against the other values.
        /// </summary>
        private string _Signature;

        private string _SignatureMethod;

        private string _AuthenticationMode;

        private string _AuthenticationVersion;

        private string _AuthenticationCallback;

        private string _Nonce;

        private string _RequestState;

        /// <summary>
        /// Nullable, so an unset timestamp stays null instead of defaulting to DateTime.MinValue.
        /// </summary>
        private DateTime? _Timestamp;

        /// <summary>
        /// The dictionary reference behind Parameters, null until something assigns it through the
        /// private setter.
        /// </summary>
        private ParametersDictionary _Parameters;

        #endregion

        #region Public Properties

        [DataAttribute("principal", DataSetType.Local)]
        [DataMember]
        public string PrincipalName
        {
            get { return _PrincipalName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _PrincipalName = value; }
        }

        [DataAttribute("password", DataSetType.Local)]
        [DataMember]
        public string Password
        {
            get { return _Password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Password = value; }
        }

        [DataAttribute("domain", DataSetType.Local)]
        [DataMember]
        public string Domain
        {
            get { return _Domain; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Domain = value; }
        }

        [DataAttribute("signature", DataSetType.Local)]
        [DataMember]
        public string Signature
        {
            get { return _Signature; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Signature = value; }
        }

        [DataAttribute("signature_method", DataSetType.Local)]
        [DataMember]
        public string SignatureMethod
        {
            get { return _SignatureMethod; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SignatureMethod = value; }
        }

        [DataAttribute("authentication_mode", DataSetType.Local)]
        [DataMember]
        public string AuthenticationMode
        {
            get { return _AuthenticationMode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AuthenticationMode = value; }
        }

        [DataAttribute("authentication_version", DataSetType.Local)]
        [DataMember]
        public string AuthenticationVersion
        {
            get { return _AuthenticationVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AuthenticationVersion = value; }
        }

        [DataAttribute("authentication_callback", DataSetType.Local)]
        [DataMember]
        public string AuthenticationCallback
        {
            get { return _AuthenticationCallback; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AuthenticationCallback = value; }
        }

        [DataAttribute("nonce", DataSetType.Local)]
        [DataMember]
        public string Nonce
        {
            get { return _Nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Nonce = value; }
        }

        [DataAttribute("request_state", DataSetType.Local)]
        [DataMember]
        public string RequestState
        {
            get { return _RequestState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _RequestState = value; }
        }

        [DataAttribute("timestamp", DataSetType.Local)]
        [DataMember]
        public DateTime? Timestamp
        {
            get { return _Timestamp; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Timestamp = value; }
        }

        /// <summary>
        /// Mapped as a DataProperty rather than as a DataAttribute like the scalar values around
        /// it.
        /// </summary>
        [DataProperty("parameters", DataSetType.Local)]
        [DataMember]
        public ParametersDictionary Parameters
        {
            get { return _Parameters; }
            // The setter is private, so outside code can read the reference but cannot replace it;
            // only this class, or a serializer that writes private members, sets it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _Parameters = value; }
        }

        #endregion
    }
}
