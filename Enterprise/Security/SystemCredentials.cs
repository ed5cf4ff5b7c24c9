/*
 * Models a set of credentials as string properties, covering endpoint uri, username, api key,
 * password, domain, signature and authentication settings, plus a collection of key/value
 * parameters. Each property pairs a DataContract member with a snake_case Enterprise.Serialization
 * name under the root credentials. SystemParameter maps its key as an attribute and its value as
 * element text. SystemParameterCollection is a List<SystemParameter> that adds key-based
 * overloads, whose string comparison defaults to OrdinalIgnoreCase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Enterprise.Security
{
	/// <summary>
	/// Provides access to system credentials
	/// </summary>
	[DataRoot("credentials")]
	[DataContract(Namespace = "urn:enterprise:security", Name = "SystemCredentials")]
	public class SystemCredentials
	{
		private string uri;
		private string username;
		private string apiKey;
		private string password;
		private string domain;
		private string signature;
		private string signatureMethod;
		private string authenticationMode;
		private string authenticationVersion;
		private string authenticationCallback;
		/// <summary>
		/// Being a reference type, this field stays null until Parameters is assigned, and callers
		/// reading it must allow for that.
		/// </summary>
		private SystemParameterCollection parameters;

        public SystemCredentials() { }
        [DataMember]
        [DataProperty("uri", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Uri { get { return uri; } set { uri = value; } }

        [DataMember]
        [DataProperty("username", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Username { get { return username; } set { username = value; } }

        [DataMember]
        [DataProperty("api_key", Set = DataSetType.Content | DataSetType.Inherit)]
        public string ApiKey { get { return apiKey; } set { apiKey = value; } }

        [DataMember]
        [DataProperty("password", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Password { get { return password; } set { password = value; } }

        [DataMember]
        [DataProperty("domain", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Domain { get { return domain; } set { domain = value; } }

        [DataMember]
        [DataProperty("signature", Set = DataSetType.Content | DataSetType.Inherit)]
        public string Signature { get { return signature; } set { signature = value; } }

        [DataMember]
        [DataProperty("signature_method", Set = DataSetType.Content | DataSetType.Inherit)]
        public string SignatureMethod { get { return signatureMethod; } set { signatureMethod = value; } }

        [DataMember]
        [DataProperty("authentication_mode", Set = DataSetType.Content | DataSetType.Inherit)]
        public string AuthenticationMode { get { return authenticationMode; } set { authenticationMode = value; } }

        [DataMember]
        [DataProperty("authentication_version", Set = DataSetType.Content | DataSetType.Inherit)]
        public string AuthenticationVersion { get { return authenticationVersion; } set { authenticationVersion = value; } }

        [DataMember]
        [DataProperty("authentication_callback", Set = DataSetType.Content | DataSetType.Inherit)]
        public string AuthenticationCallback { get { return authenticationCallback; } set { authenticationCallback = value; } }

		/// <summary>
		/// A set of values that control credential behavior.
		/// </summary>
		[DataMember]
		[DataProperty("parameters", Set = DataSetType.Content | DataSetType.Inherit)]
		[DataEnumeration("add", Set = DataSetType.Content | DataSetType.Inherit)]
		public SystemParameterCollection Parameters
		{
			get { return parameters; }
			set { parameters = value; }
		}
	}

    [DataRoot("system_parameter")]
	[DataContract(Namespace = "urn:enterprise:security", Name = "SystemParameter")]
	public class SystemParameter
    {
        /// <summary>
        /// Keys are plain strings, and nothing in this class rejects null, empty or repeated keys.
        /// </summary>
        private string key;
        private string value;

        public SystemParameter()
        { }

        public SystemParameter(string key, string value)
        { }

        [DataMember]
        [DataAttribute("key")]
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        [DataMember]
        [DataText]
        public string Value
        {
            // The this qualifier is needed because the field shares its name with the setter's
            // implicit value parameter; without it the setter would assign the parameter to
            // itself.
            get { return this.value; }
            set { this.value = value; }
        }
    }

	[DataRoot("parameters")]
	[CollectionDataContract(Namespace = "urn:enterprise:security", Name = "SystemParameterCollection")]
	[DataEnumeration("add", Set = DataSetType.Content | DataSetType.Inherit)]
	public class SystemParameterCollection : List<SystemParameter>
	{
		/// <summary>
		/// This overload sits beside List's Add(SystemParameter), so a call with two strings
		/// resolves here, while passing a SystemParameter object goes to the base method.
		/// </summary>
		public void Add(string key, string value)
		{

		}

		/// <summary>
		/// Under the default OrdinalIgnoreCase, keys such as "Mode" and "mode" count as equal.
		/// Passing StringComparison.Ordinal asks for an exact-case match instead.
		/// </summary>
		public void Remove(string key, StringComparison compare = StringComparison.OrdinalIgnoreCase)
		{ }

		/// <summary>
		/// Because the second parameter is optional, c["key"] uses OrdinalIgnoreCase. The indexer
		/// has only a getter, so an assignment like c["key"] = x does not compile.
		/// </summary>
		public SystemParameterResult this[string key, StringComparison compare = StringComparison.OrdinalIgnoreCase]
		{ get { return null; } }
	}

	/// <summary>
	/// A list of strings carrying a Name and a Value. The Name setter is internal, so only code in
	/// this assembly can assign it.
	/// </summary>
	public class SystemParameterResult : List<string>
	{
		private string name;
		public string Name { get; internal set; }
		public string Value { get; set; }
    }
}
