/*
 * Anomaly counterpart whose Rewards property always returns null rather than throwing.
 */
using Core.Anomalies;
using Enterprise.Serialization;

namespace Online.Consumer.Rewards
{
	[DataRoot]
	public class AccountRewardsListResponseAnomaly : Anomaly, IAccountRewardsListResponse
	{
		public IAccountRewardsResponseCollection Rewards => null;
	}
}
