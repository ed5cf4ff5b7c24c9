/*
 * Describes a change to one phone number, keyed by a plain string id, with each other detail held
 * in an Optional<string> wrapper. The properties are thin accessors over private fields. Each is
 * bound to a snake_case data name for both the PersistedObject and TransferModel sets.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Core.Consumer.Contacts
{
	public class PhoneNumberUpdate
	{
		#region Instance states

		private string id;
		/// <summary>
		/// Only the id is a bare string. These five fields each hold whatever
		/// Optional&lt;string&gt; their setter receives, because no check is made here on the
		/// wrapper or its contents.
		/// </summary>
		private Optional<string> number;
		private Optional<string> extension;
		private Optional<string> countryCode;
		private Optional<string> lineType;
		private Optional<string> usageType;

		#endregion
		#region Object creation

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhoneNumberUpdate()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		[DataProperty("id", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public string Id { get { return id; } [MethodImpl(MethodImplOptions.NoInlining)] set { id = value; } }
		[DataProperty("number", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> Number { get { return number; } [MethodImpl(MethodImplOptions.NoInlining)] set { number = value; } }
		[DataProperty("extension", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> Extension { get { return extension; } [MethodImpl(MethodImplOptions.NoInlining)] set { extension = value; } }
		/// <summary>
		/// CountryCode, LineType and UsageType are bound to the explicit names country_code,
		/// line_type and usage_type, so renaming a property leaves its data name unchanged.
		/// </summary>
		[DataProperty("country_code", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> CountryCode { get { return countryCode; } [MethodImpl(MethodImplOptions.NoInlining)] set { countryCode = value; } }
		[DataProperty("line_type", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> LineType { get { return lineType; } [MethodImpl(MethodImplOptions.NoInlining)] set { lineType = value; } }
		[DataProperty("usage_type", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public Optional<string> UsageType { get { return usageType; } [MethodImpl(MethodImplOptions.NoInlining)] set { usageType = value; } }

		#endregion
	}
}
