/*
 * Holds one user's e-statement enrollment state: a nonce, whether enrollment is allowed, whether
 * the user is enrolled, and when the terms were accepted. It has no DataContract, so only the
 * Enterprise.Serialization attributes describe it. Its setters are protected internal, so only
 * code in the assembly or a subclass can fill it.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("profile")]
	public class EStatementEnrollmentProfile
	{
		private string _nonce;
		
		[DataProperty("nonce", DataSetType.SelfClosed, DataGetType.Text)]
		public string Nonce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._nonce; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._nonce = value; }
		}
		
		/// <summary>
		/// Allowed and enrolled are separate flags and nothing here ties them together, so a
		/// profile can read enrolled while not allowed if a setter writes it that way.
		/// </summary>
		private bool _isAllowed;
		
		[DataAttribute("allowed", DataSetType.SelfClosed)]
		public bool IsAllowed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._isAllowed; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._isAllowed = value; }
		}
		
		private bool _isEnrolled;
		
		[DataProperty("enrolled", DataSetType.SelfClosed, DataGetType.Text)]
		public bool IsEnrolled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._isEnrolled; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._isEnrolled = value; }
		}
		
		/// <summary>
		/// Stays null while no terms acceptance has been recorded.
		/// </summary>
		private DateTime? _termsAcceptedDateTime;
		
		[DataProperty("terms_accepted", DataSetType.SelfClosed, DataGetType.Text)]
		public DateTime? TermsAcceptedDateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._termsAcceptedDateTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._termsAcceptedDateTime = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementEnrollmentProfile() : base()
		{
		}
	}
}
