/*
 * Request body carrying a single string id under the key id.
 */
using Enterprise.Serialization;

namespace Online.Consumer.Rewards
{
	[DataRoot]
	public class AccountRewardsRequest
	{
		private string id;

		[DataProperty("id", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public string Id { get => id; set => id = value; }
	}
}
