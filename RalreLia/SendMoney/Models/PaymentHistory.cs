/*
 * Holds the display values for one payment-history row as caller-supplied strings, keeping the
 * underlying payment object for later use. It also stores a flag for whether the row's box is
 * shown. Nothing here formats, parses or checks these values. SendOnMonth is stored in _month and
 * SendOnDate in _day.
 */
using Core.Consumer.P2P.Payments;

namespace RalreLia.SendMoney.Models
{
	public partial class PaymentHistory
	{
		private string _contactName;
		public string ContactName
		{
			get { return _contactName; }
			set { _contactName = value; }
		}

		private string _deliverOn;
		public string DeliverOn
		{
			get { return _deliverOn; }
			set { _deliverOn = value; }
		}

		private string _status;
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}

		private string _amount;
		public string Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		private string _month;
		public string SendOnMonth
		{
			get { return _month; }
			set { _month = value; }
		}

		private string _day;
		public string SendOnDate
		{
			get { return _day; }
			set { _day = value; }
		}

		private IP2PPayment _payment;
		public IP2PPayment Payment
		{
			get { return _payment; }
			set { _payment = value; }
		}

		private bool _boxVisible;
		public bool BoxVisible
		{
			get { return _boxVisible; }
			set { _boxVisible = value; }
		}

		/// <summary>
		/// Leaves every field at its default: null strings, a null payment and BoxVisible false.
		/// </summary>
		public PaymentHistory()
		{
		}
	}
}
