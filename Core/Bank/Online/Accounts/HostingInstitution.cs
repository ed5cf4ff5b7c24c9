/*
 * Describes the institution that hosts an account as three strings: full name, short name and
 * routing number. Each property carries a DataMember for DataContract serialization and a separate
 * Enterprise.Serialization key ("name", "short_name", "routing") for DataSetType.Read. Renaming a
 * property therefore changes the DataContract member name but not the Enterprise key.
 */
using System.Runtime.Serialization;

using Enterprise.Serialization;

namespace Bank.Online.Accounts
{
	[DataRoot("institution")]
	[DataContract(Name = "HostingInstitution", Namespace = "urn:bank:online:acounts")]
	public class HostingInstitution
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HostingInstitution()
		{
		}

		/// <summary>
		/// Getter-only static property: it can be assigned only during this class's static
		/// initialisation.
		/// </summary>
		public static HostingInstitution Unknown { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

		private string _name;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return _name; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _name = value; }
		}

		private string _shortName;
		[DataMember]
		[DataAttribute("short_name", DataSetType.Read)]
		public string ShortName
		{
			get { return _shortName; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _shortName = value; }
		}

		/// <summary>
		/// Held as a string, so any leading zeros survive.
		/// </summary>
		private string _routingNumber;
		[DataMember]
		[DataAttribute("routing", DataSetType.Read)]
		public string RoutingNumber
		{
			get { return _routingNumber; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { _routingNumber = value; }
		}
	}
}
