/*
 * Request body under root "request" with a nonce and a number, which callers can set but not read
 * back.
 */
namespace Bank.Online.WesternUnion
{
	using Enterprise.Serialization;

	[DataRoot("request")]
	public class AddMembershipRequest
	{
		[DataProperty("nonce", DataSetType.All, DataSetType.Response)]
		public string Nonce { set; private get; }

		[DataAttribute("number", DataSetType.All)]
		public string Number { set; private get; }
	}
}
