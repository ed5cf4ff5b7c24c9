/*
 * Holds the four text values of an access delegation challenge: provider name, provider URI,
 * provider summary and the permission requested. It is a data contract derived from Challenge.
 * Each value sits in a private field and is exposed through a DataMember property. Values are
 * stored and returned exactly as assigned, and nothing checks or converts them, so null passes
 * through unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise;
using Enterprise.Runtime;
using Enterprise.Serialization;
using Enterprise.Diagnostics;
using Enterprise.Collections;
using Enterprise.IO;
using Enterprise.Net;
using Enterprise.Time;

namespace Enterprise.Security.Authentication.Challenges
{
	[DataContract(Name = "AccessDelegationChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("access_delegation")]
	public class AccessDelegationChallenge : Challenge
	{
		string providerName;
		string providerUri;
		string providerSummary;
		string permissionRequested;

		[DataMember]
		[DataProperty("provider_name")]
		public string ProviderName
		{
			get { return providerName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { providerName = value; }
		}

		[DataMember]
		[DataProperty("provider_uri")]
		public string ProviderUri
		{
			get { return providerUri; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { providerUri = value; }
		}

		[DataMember]
		[DataProperty("provider_summary")]
		public string ProviderSummary
		{
			get { return providerSummary; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { providerSummary = value; }
		}

		[DataMember]
		[DataProperty("permission_requested")]
		public string PermissionRequested
		{
			get { return permissionRequested; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { permissionRequested = value; }
		}

		/// <summary>
		/// The empty constructor leaves all four fields null, so every value has to be set through
		/// the setters after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccessDelegationChallenge()
		{
		}
	}
}
