using System;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Enterprise
{
	/// <summary>
	/// Implementation of a structure used to represent a shard identifier which has the
	/// ability to describe the shard and identifier portions of a value
	/// for usage inside of a multi-tenant solution.
	/// </summary>
	[PrimaryKey(DataValue.LocalKey)]
	[DataContract(Name = "ShardIdentifier", Namespace = "urn:enterprise")]
	public partial struct ShardIdentifier : IParsableString, IComparable<ShardIdentifier>
	{
		// Constants
		public const long MaxIdentifierValue = 1099511627775L;
		private const long FullShardReservation = -1099511627776L;

		// Fields
		private long _id;

		// Properties
		/// <summary>
		/// Gets a symbol for default initialization of a host instance.
		/// </summary>
		public static ShardIdentifier Zero
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		/// <summary>
		/// Initializes an instance of <see cref="ShardIdentifier"/>.
		/// </summary>
		/// <param name="value">The full value of the shard identifier.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShardIdentifier(long value) : this() { }

		/// <summary>
		/// Initializes an instance of <see cref="ShardIdentifier"/>.
		/// </summary>
		/// <param name="value">The value to be parsed into the shard identifier.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShardIdentifier(string value) : this() { }

		/// <summary>
		/// Gets/sets the shard identifier alone.
		/// </summary>
		[LocalKey]
		[DataMember(Name = "Value")]
		[DataAttribute("full", DataSetType.All)]
		public long FullIdentifier { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

		/// <summary>
		/// Gets/sets the formatted version and marks the transport value for valid data content.
		/// </summary>
		[DataMember(Name = "Formatted")]
		private string WcfFormattedValue { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

		/// <summary>
		/// Gets/sets the shard portion of the identified and does not affect the <see cref="Identifier"/> property.
		/// </summary>
		public uint Shard { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

		/// <summary>
		/// Gets/sets the identifier portion of the shard identifier and does not affect the <see cref="Shard"/> property.
		/// </summary>
		public long Identifier { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }


		/// <summary>
		/// Gets/sets the formatted representation of the identifier.
		/// </summary>
		[FriendlyKey]
		[DataText("value", DataSetType.All)]
		public string Value { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
	}
}
