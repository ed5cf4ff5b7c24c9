using Core.Anomalies;

namespace Online.Consumer.Rewards
{
	/// <summary>
	/// Account Rewards Response Anomaly Collection
	/// </summary>
	[Enterprise.Serialization.DataRoot("rewards")]
	public class AccountRewardsResponseCollectionAnomaly : AnomalyCollection<IAccountRewardsResponse>, IAccountRewardsResponseCollection
	{
		/// <summary>
		/// Shares IAccountRewardsResponseCollection with AccountRewardsResponseCollection, so
		/// callers can take either.
		/// </summary>
		public AccountRewardsResponseCollectionAnomaly()
		{
		}
	}
}
