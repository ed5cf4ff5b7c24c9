/*
 * An enrollment request with the root "enroll" that holds a nonce string and a nullable
 * terms-accepted flag, both mapped through the Enterprise serializer's DataAttribute names; the
 * constructor does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Enterprise.Serialization;
using Enterprise.Serialization.Xml;
using Enterprise.Diagnostics;
using Enterprise.Serialization.Extensions;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("enroll")]
	public class PaperlessEnrollmentRequest
	{
		private String _nonce;
		
		[DataAttribute("nonce", DataSetType.Detailed)]
		public String Nonce
		{
			get { return this._nonce; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._nonce = value; }
		}
		
		/// <summary>
		/// This is nullable, so when no value is set TermsAccepted is null rather than false, and
		/// callers can tell the two cases apart.
		/// </summary>
		private Boolean? _termsAccepted;
		
		[DataAttribute("terms_accepted", DataSetType.Detailed)]
		public Boolean? TermsAccepted
		{
			get { return this._termsAccepted; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._termsAccepted = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaperlessEnrollmentRequest() : base()
		{
		}
	}
}
