using System;
using System.Collections.Generic;

namespace Online.Consumer.Rewards
{
	/// <summary>
	/// A list of Account Rewards Response objects.
	/// </summary>
	[Enterprise.Serialization.DataRoot]
	public class AccountRewardsResponseCollection : List<IAccountRewardsResponse>, IAccountRewardsResponseCollection
	{
		/// <summary>
		/// Items are typed by the interface, so AccountRewardsResponseAnomaly can sit beside real
		/// responses. List&lt;T&gt; also accepts nulls and duplicates.
		/// </summary>
		public AccountRewardsResponseCollection(): base()
		{
		}

		/// <param name="capacity">
		/// The number of elements that the new list can initially store.
		/// </param>
		public AccountRewardsResponseCollection(Int32 capacity): base(capacity)
		{
		}

		/// <param name="collection">
		/// The collection whose elements are copied to the new list.
		/// </param>
		public AccountRewardsResponseCollection(IEnumerable<IAccountRewardsResponse> collection): base(collection)
		{
		}
	}
}
