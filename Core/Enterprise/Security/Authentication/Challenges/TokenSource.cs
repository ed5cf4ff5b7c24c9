/*
 * Describes one token source by its serial number, vendor and whether it supports data signatures;
 * TokenChallenge holds a list of these.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Enterprise.Security.Authentication.Challenges
{
	/// <summary>
	/// The data contract name is SecureTokenSource, not the class name, so renaming the class
	/// leaves the contract unchanged.
	/// </summary>
	[DataContract(Name = "SecureTokenSource", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("source")]
	public class TokenSource
	{
		string serialNumber;

		string vendor;

		bool supportsDataSignature;

        [DataMember]
        [DataAttribute("serial", DataSetType.Read)]
        public string SerialNumber { private get; set; }

        [DataMember]
        [DataAttribute("vendor", DataSetType.Read)]
        public string Vendor { private get; set; }

        /// <summary>
        /// Unlike TokenChallenge's nullable flags, this is a plain bool, so an unset value means
        /// false.
        /// </summary>
        [DataMember]
        [DataAttribute("supports_data_signature", DataSetType.Read)]
        public bool SupportsDataSignature { private get; set; }
    }
}
