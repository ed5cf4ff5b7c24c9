/*
 * Carries one notice as a plain data object: an identifier, the platform it targets, a culture, a
 * severity and a description, grouped under the "notice" data root. Each property reads and writes
 * only its own private field with no checks. Each property is tagged for both the PersistedObject
 * and TransferModel data sets.
 */
using System.Runtime.CompilerServices;
using Core.Public.Globalization;
using Enterprise.Serialization;

namespace Core.Consumer.Announce.Notice
{
	[DataRoot("notice")]
	public class PlatformNotice: IPlatformNotice
	{
		#region Instance states

		private string id;
		private NoticePlatform platform;
		private ICulture culture;
		private NoticeSeverity severity;
		private string description;

		#endregion

		#region Object creation

		/// <summary>
		/// The constructor and every setter are marked NoInlining, but the getters are not. The
		/// constructor assigns nothing, so the id, culture and description start as null until
		/// their setters run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlatformNotice()
		{
			// Do nothing...
		}

		#endregion

		#region Instance properties

		[DataProperty("id", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public string Id { get { return id; } [MethodImpl(MethodImplOptions.NoInlining)] set { id = value; } }
		[DataProperty("platform", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public NoticePlatform Platform { get { return platform; } [MethodImpl(MethodImplOptions.NoInlining)] set { platform = value; } }
		[DataProperty("culture", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public ICulture Culture { get { return culture; } [MethodImpl(MethodImplOptions.NoInlining)] set { culture = value; } }
		[DataProperty("severity", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public NoticeSeverity Severity { get { return severity; } [MethodImpl(MethodImplOptions.NoInlining)] set { severity = value; } }
		[DataProperty("description", DataSetType.PersistedObject, DataSetType.TransferModel)]
		public string Description { get { return description; } [MethodImpl(MethodImplOptions.NoInlining)] set { description = value; } }

		#endregion
	}
}
