/*
 * Response holding the account rewards collection in one settable Rewards property, mapped to the
 * "rewards" key.
 */
using Enterprise.Serialization;

namespace Online.Consumer.Rewards
{
	[DataRoot]
	public class AccountRewardsListResponse : IAccountRewardsListResponse
	{
		private IAccountRewardsResponseCollection rewards;

		[DataProperty("rewards", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public IAccountRewardsResponseCollection Rewards { get => rewards; set => rewards = value; }
	}
}
