/*
 * Declares an empty marker interface for debit card features. It also declares a fallback feature
 * that is a string-keyed dictionary of arbitrary values plus a type name.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Enterprise.Serialization;

#endregion

namespace Bank.Online.DebitCards.Features
{
	public interface IDebitCardFeature
	{}

	[DataRoot( "unknown" )]
	[DataContract( Namespace = "urn:bank:online:debitcards:features", Name = "UnknownDebitCardFeature" )]
	public class UnknownDebitCardFeature
	: Dictionary<string,object>
	, IDebitCardFeature
	{
		#region Fields

		private string type;

		#endregion

		#region Constructors

		[MethodImpl( MethodImplOptions.NoInlining )]
		public UnknownDebitCardFeature()
		{}

		#endregion

		#region Properties

		/// <summary>
		/// Mapped under the name $type. The setter is protected internal, so code outside the
		/// assembly or its subclasses only reads it.
		/// </summary>
		[DataAttribute( "$type", DataSetType.Short )]
		public string Type
		{ get { return type; } [MethodImpl( MethodImplOptions.NoInlining )] protected internal set { type = value; } }

		#endregion
	}
}
