/*
 * Holds the interest figures and maturity date of a certificate-of-deposit account as a feature
 * object. It carries DataContract and DataMember marks as well as the Enterprise.Serialization
 * attributes, so either serializer can carry it. Every setter is internal, so code outside the
 * assembly can only read the values.
 */
using System;
using System.Runtime.Serialization;
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Bank.Online.Accounts.Features
{
	[DataRoot("cd")]
	[DataContract(Name = "CertificateOfDeposit", Namespace = "urn:bank:online:acounts:features")]
	public class CertificateOfDeposit : IAccountFeature
	{
		private Decimal _interestRate;
		
		[DataMember, DataAttribute("interest_rate", DataSetType.SelfClosed)]
		public Decimal InterestRate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._interestRate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._interestRate = value; }
		}
		
		private Decimal _interestYtd;
		
		[DataMember, DataAttribute("interest_ytd", DataSetType.SelfClosed)]
		public Decimal InterestYtd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._interestYtd; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._interestYtd = value; }
		}
		
		/// <summary>
		/// Nullable, so a certificate with no known maturity holds null rather than a placeholder
		/// date. The decimal fields above default to 0 instead.
		/// </summary>
		private DateTime? _maturityDate;
		
		[DataMember, DataAttribute("maturity_date", DataSetType.SelfClosed, Format = "date")]
		public DateTime? MaturityDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._maturityDate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal set { this._maturityDate = value; }
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateOfDeposit() : base()
		{
		}
	}
}
