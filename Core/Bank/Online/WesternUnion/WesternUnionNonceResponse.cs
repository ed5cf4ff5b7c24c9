using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model of a Western Union nonce response.
	/// </summary>

	[DataRoot("response")]

	public class WesternUnionNonceResponse : Ack
	{
		private string nonce;

		[DataAttribute("nonce", DataSetType.Read)]
		public string Nonce

		{
			get { return nonce; }
			set
			{
				nonce = value;
			}
		}

	}
}
