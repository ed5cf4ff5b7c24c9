/*
 * Ack-derived response carrying one card membership and a collection of receivers, both mapped
 * through DataProperty; it has no WCF data contract attributes.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;
using Enterprise.Security;

namespace Bank.Online.WesternUnion
{
	[DataRoot("response")]
	public class CardMembershipResponse : Ack
	{
		[DataProperty("membership", DataSetType.All, DataSetType.Response)]
		public CardMembership Membership
		{
			get { return _membership; }
			set { _membership = value; }
		}
		/// <summary>
		/// Both backing fields start null and stay null until assigned, so readers must allow for
		/// absent data.
		/// </summary>
		private CardMembership _membership = null;

		[DataProperty("receivers", DataSetType.All, DataSetType.Response)]
		public PersonCollection Receivers
		{
			get { return _receivers; }
			set { _receivers = value; }
		}
		private PersonCollection _receivers = null;

		public CardMembershipResponse() : base() { }
	}
}
