/*
 * Holds the three text values of a captcha challenge, a public key, a URI and an HTML fragment, as
 * DataMember properties of a data contract derived from Challenge. Values are kept as given, with
 * no check that the URI parses or that the HTML is well formed.
 */
using System;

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
	[DataContract(Name = "CaptchaChallenge", Namespace = "urn:enterprise:security:authentication:challenge")]
	[DataRoot("captcha")]
	public class CaptchaChallenge : Challenge
	{
		string publicKey;
		string uri;
		string html;

		[DataMember]
		[DataProperty("public_key")]
		public string PublicKey
		{
			get { return publicKey; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { publicKey = value; }
		}

		/// <summary>
		/// Inside this class the simple name Uri resolves to this string property before the
		/// System.Uri type, so code added here must write System.Uri in full.
		/// </summary>
		[DataMember]
		[DataProperty("uri")]
		public string Uri
		{
			get { return uri; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { uri = value; }
		}

		[DataMember]
		[DataProperty("html")]
		public string Html
		{
			get { return html; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { html = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CaptchaChallenge()
		{
		}
	}
}
