/*
 * Extends ProtectedSystemResponse with the membership and receiver list returned by a lookup,
 * mapped under a "response" root. The constructor does nothing, so both properties stay null until
 * they are assigned. A caller should check Receivers for null before iterating over it.
 */
using Bank.Online.Security;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model of a Western Union membership lookup response.
	/// </summary>

	[DataRoot("response")]

	public class VerifyMembershipResponse : ProtectedSystemResponse
	{
		#region Fields

		private CardMembership membership;
		private PersonCollection receivers;

		#endregion

		#region Construction

		public VerifyMembershipResponse()
		{
		}

		#endregion

		#region Properties

		[DataProperty("membership", DataSetType.Read, DataSetType.Write)]
		public CardMembership Membership

		{
			get { return membership; }
			set
			{
				membership = value;
			}
		}

		[DataProperty("receivers", DataSetType.Read, DataSetType.Write)]
		public PersonCollection Receivers

		{
			get { return receivers; }
			set
			{
				receivers = value;
			}
		}

		#endregion
	}
}
