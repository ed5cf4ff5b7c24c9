using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("membership")]
	public class CardMembership
	{
		[DataAttribute("nonce", DataSetType.All)]
		public string Nonce { set; private get; }

		[DataAttribute("oid", DataSetType.All)]
		public string Oid { set; private get; }

		[DataAttribute("number", DataSetType.All)]
		public string Number { set; private get; }

		[DataAttribute("given_name", DataSetType.All)]
		public string GivenName { set; private get; }

		[DataAttribute("middle_name", DataSetType.All)]
		public string MiddleName { set; private get; }

		[DataAttribute("surname", DataSetType.All)]
		public string Surname { set; private get; }

		[DataAttribute("points_earned", DataSetType.All)]
		public decimal? PointsEarned { set; private get; }
	}
}
