/*
 * Holds the recipient chosen on a contact screen, together with a flag saying whether to exit to
 * the overview.
 */
using Core.Consumer.P2P.Recipients;

namespace RalreLia.SendMoney.Models
{
	public partial class P2PContactResponse : SYMEREXResponse
	{
		private bool _exitToOverview;
		public bool ExitToOverview
		{
			get { return _exitToOverview; }
			set { _exitToOverview = value; }
		}
		private IRecipient _contact;
		public IRecipient Contact
		{
			get { return _contact; }
			set { _contact = value; }
		}
	}
}
