/*
 * Request under root "request" with a membership id and an include_receivers flag, both settable
 * but not readable outside.
 */
namespace Bank.Online.WesternUnion
{
	using Enterprise.Serialization;

	[DataRoot("request")]
	public class CardMembershipRequest
	{
		[DataAttribute("id", DataSetType.All)]
		public string Id { set; private get; }

		[DataAttribute("include_receivers", DataSetType.All)]
		public bool IncludeReceivers { set; private get; }
	}
}
