/*
 * Data holder for a card membership: identifiers, the holder's name parts and a points balance,
 * each mapped through DataAttribute under a snake_case name inside the "membership" root.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("membership")]
	public class CardMembership
	{
		[DataAttribute("nonce", DataSetType.All)]
		public string Nonce { set; get; }

		[DataAttribute("oid", DataSetType.All)]
		public string Oid { set; get; }

		[DataAttribute("number", DataSetType.All)]
		public string Number { set; get; }

		[DataAttribute("given_name", DataSetType.All)]
		public string GivenName { set; get; }

		[DataAttribute("middle_name", DataSetType.All)]
		public string MiddleName { set; get; }

		[DataAttribute("surname", DataSetType.All)]
		public string Surname { set; get; }

		/// <summary>
		/// Nullable, so a missing points value stays distinct from zero points.
		/// </summary>
		[DataAttribute("points_earned", DataSetType.All)]
		public decimal? PointsEarned { set; get; }
	}
}
