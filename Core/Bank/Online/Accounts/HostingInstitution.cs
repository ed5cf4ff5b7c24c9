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

		public static HostingInstitution Unknown { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

		private string blr;
		[DataMember]
		[DataAttribute("name", DataSetType.Read)]
		public string Name
		{
			get { return blr; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { blr = value; }
		}

		private string bls;
		[DataMember]
		[DataAttribute("short_name", DataSetType.Read)]
		public string ShortName
		{
			get { return bls; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { bls = value; }
		}

		private string blt;
		[DataMember]
		[DataAttribute("routing", DataSetType.Read)]
		public string RoutingNumber
		{
			get { return blt; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { blt = value; }
		}
	}
}
