/*
 * Request body carrying a PrimaryKeyStringCollection of ids under the key ids, with no further
 * logic.
 */
using Enterprise.Serialization;
using Online.Public;

namespace Online.Consumer.Rewards
{
	[DataRoot]
	public class AccountRewardsListRequest
	{
		private PrimaryKeyStringCollection ids;

		[DataProperty("ids", DataSetType.InseparableFromDataSet, DataSetType.Always)]
		public PrimaryKeyStringCollection Ids { get => ids; set => ids = value; }
	}
}
