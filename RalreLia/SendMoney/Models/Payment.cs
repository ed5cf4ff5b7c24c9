/*
 * Wraps a single person-to-person payment; the empty constructor leaves it null until assigned.
 */
using Core.Consumer.P2P.Payments;

namespace RalreLia.SendMoney.Models
{
	public class Payment
	{
		private IP2PPayment _p2pPayment;
		public IP2PPayment P2PPayment
		{
			get { return _p2pPayment; }
			set { _p2pPayment = value; }
		}

		public Payment()
		{
		}
	}
}
