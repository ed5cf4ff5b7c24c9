/*
 * List of CardMembership items mapped under root "memberships"; its three constructors pass
 * straight to List's empty, capacity and copy constructors and add nothing.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	[DataRoot("memberships")]
	public class CardMembershipCollection : List<CardMembership>
	{
		public CardMembershipCollection() : base() { }

		public CardMembershipCollection(int capacity) : base(capacity) { }

		public CardMembershipCollection(IEnumerable<CardMembership> collection) : base(collection) { }
	}
}
