/*
 * Has the same shape as the e-statement enrollment profile, with nonce, allowed, enrolled and
 * terms-accepted values under the same serialized names, but its root is named
 * paperless_enrollment. The setters are protected internal, so only code in the assembly or a
 * subclass can fill it.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
	[DataRoot("paperless_enrollment")]
	public class PaperlessEnrollmentProfile
	{
		private String _nonce;
		
		[DataProperty("nonce", DataSetType.SelfClosed, DataGetType.Text)]
		public String Nonce
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._nonce; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._nonce = value; }
		}
		
		/// <summary>
		/// A non-nullable flag that defaults to false and is independent of IsEnrolled.
		/// </summary>
		private Boolean _isAllowed;
		
		[DataAttribute("allowed", DataSetType.SelfClosed)]
		public Boolean IsAllowed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._isAllowed; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._isAllowed = value; }
		}
		
		private Boolean _isEnrolled;
		
		[DataProperty("enrolled", DataSetType.SelfClosed, DataGetType.Text)]
		public Boolean IsEnrolled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._isEnrolled; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._isEnrolled = value; }
		}
		
		/// <summary>
		/// The property is named TermsAcceptedOn, but the serialized name stays terms_accepted, so
		/// the output matches the e-statement profile. A null value means no acceptance has been
		/// recorded.
		/// </summary>
		private DateTime? _termsAcceptedDateTime;
		
		[DataProperty("terms_accepted", DataSetType.SelfClosed, DataGetType.Text)]
		public DateTime? TermsAcceptedOn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._termsAcceptedDateTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._termsAcceptedDateTime = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaperlessEnrollmentProfile() : base()
		{
		}
	}
}
