/*
 * An inbound update request with the root "update" that holds an account number, a nonce string
 * and an optional paperless flag; it has no base class and its constructor does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("update")]
	public class EStatementUpdateRequest
	{
		/// <summary>
		/// Because this is a plain int, an account that is never set stays 0.
		/// </summary>
		private int _account;
		
		[DataAttribute("account", DataSetType.Detailed)]
		public int Account
		{
			get { return this._account; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._account = value; }
		}

		private string _nonce;
		
		[DataAttribute("nonce", DataSetType.Detailed)]
		public string Nonce
		{
			get { return this._nonce; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._nonce = value; }
		}

		private Boolean? _paperless;

		/// <summary>
		/// This is nullable, so an unset flag reads as null rather than false.
		/// </summary>
		[DataAttribute("paperless", DataSetType.Detailed)]
		public Boolean? Paperless
		{
			get { return this._paperless; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._paperless = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementUpdateRequest() : base()
		{
		}
	}
}
