/*
 * Adds a person-to-person payment result to SYMEREXResponse: the payment plus flags for refreshing
 * contact data, a new payment and a completed challenge. All of these are set by callers.
 */
using Core.Consumer.P2P.Payments;

namespace RalreLia.SendMoney.Models
{
	public class P2PPaymentResponse : SYMEREXResponse
	{
		private bool _refreshContactData;
		public bool RefreshContactData
		{
			get { return _refreshContactData; }
			set { _refreshContactData = value; }
		}

		private bool _isNewPayment;
		public bool IsNewPayment
		{
			get { return _isNewPayment; }
			set { _isNewPayment = value; }
		}

		private bool _challengeComplete;
		public bool ChallengeComplete
		{
			get { return _challengeComplete; }
			set { _challengeComplete = value; }
		}

		private IP2PPayment _payment;
		public IP2PPayment Payment
		{
			get { return _payment; }
			set { _payment = value; }
		}
	}
}
