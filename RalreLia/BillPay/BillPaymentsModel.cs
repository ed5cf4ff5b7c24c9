/*
 * Holds the display data for bill payments and for the groups that a grouped list shows them in.
 * BillPaymentsModel stores each payment's values through write-only setters and derives the
 * delivery text, the status icon name and the memo style from them. GroupedBillPaymentsModel is an
 * observable collection of those payments that also carries header appearance settings and
 * remaining-payment figures formatted as text. Apart from PaymentDate, only the computed
 * properties can be read.
 */
using System;
using System.Collections.ObjectModel;
using Bank.Online.Payments;
using Xamarin.Forms;


namespace RalreLia.BillPay
{
	public partial class BillPaymentsModel
	{
		DateTime paymentDate;
		DateTime deliverByDate;
		decimal amount;
		string fromAccountLabel;
		string memo;
		string status;
		bool isHistory;
		bool isSuccessful;
		bool isPayeeAccountVisible;
		string payeeAccountNameText;
		string id;
		bool isEmpty;
		string occurranceId;
		string occurrenceNonce;
		bool isMemoAvailable;
		PaymentOutcomeType paymentStatusType;


		public DateTime PaymentDate { get => paymentDate; set => paymentDate = value; }
		public DateTime DeliverByDate { set => deliverByDate = value; }
		public decimal Amount { set => amount = value; }
		public string FromAccountLabel { set => fromAccountLabel = value; }
		public string Memo { set => memo = value; }
		public string Status { set => status = value; }
		public bool IsHistory { set => isHistory = value; }
		public bool IsSuccessful { set => isSuccessful = value; }
		/// <summary>
		/// An unset DateTime defaults to DateTime.MinValue, so a payment whose DeliverByDate was
		/// never assigned counts as not scheduled.
		/// </summary>
		public bool IsScheduled => deliverByDate != DateTime.MinValue;
		public bool IsPayeeAccountVisible { set => isPayeeAccountVisible = value; }
		public bool IsMemoAvailable { set => isMemoAvailable = value; }

		public string PayeeAccountNameText { set => payeeAccountNameText = value; }
		public string Id { set => id = value; }
		public bool IsEmpty { set => isEmpty = value; }
		public string OccurranceId { set => occurranceId = value; }
		public string OccurrenceNonce { set => occurrenceNonce = value; }
		/// <summary>
		/// Memo text is drawn in the black style when a memo exists and in the deactivated style
		/// otherwise.
		/// </summary>
		public Style ActivityMemoTextStyle => isMemoAvailable ? App.Instance.OptimaDataBlackSmallText : App.Instance.OptimaDataDeactivatedSmallText;
		public PaymentOutcomeType PaymentStatusType { set => paymentStatusType = value; }
		/// <summary>
		/// The icon is hidden only when FontAwesomeText falls back to "0", which happens for any
		/// status other than the three handled cases.
		/// </summary>
		public bool DisplayFontAwesomeText => FontAwesomeText != "0";
		public string FontAwesomeText
		{
			get
			{
				// Failed, Pending and Successful each map to an icon name, and any other outcome
				// returns the "0" marker that DisplayFontAwesomeText checks for.
				switch (paymentStatusType)
				{
					case PaymentOutcomeType.Failed:
						return "cancel";
					case PaymentOutcomeType.Pending:
						return "pending-img";
					case PaymentOutcomeType.Successful:
						return "success";
					default:
						return "0";
				}
			}
		}
		/// <summary>
		/// Scheduled payments show the deliver-by date as two-digit month, day and year separated
		/// by slashes; unscheduled ones get fixed wording instead.
		/// </summary>
		public string DeliveryByText => IsScheduled ? $"Deliver by {deliverByDate:MM/dd/yy}" : "Latest arriving for selected payment date";

	}

	public partial class GroupedBillPaymentsModel : ObservableCollection<BillPaymentsModel>
	{
		Style groupHeaderStyle;
		Color groupHeaderBackColor;
		Color groupHeaderTextColor;
		string groupHeaderLabel;
		bool groupHeaderPaymentVisible;
		bool groupHeaderHistoryVisible;
		double groupHeightRequest;
		int paymentsRemaining;
		decimal totalPaymentsRemaining;

		public Style GroupHeaderStyle { set => groupHeaderStyle = value; }
		public Color GroupHeaderBackColor { set => groupHeaderBackColor = value; }
		public Color GroupHeaderTextColor { set => groupHeaderTextColor = value; }
		public string GroupHeaderLabel { set => groupHeaderLabel = value; }
		public bool GroupHeaderPaymentVisible { set => groupHeaderPaymentVisible = value; }
		public bool GroupHeaderHistoryVisible { set => groupHeaderHistoryVisible = value; }
		public double GroupHeightRequest { set => groupHeightRequest = value; }
		public int PaymentsRemaining { set => paymentsRemaining = value; }
		public decimal TotalPaymentsRemaining { set => totalPaymentsRemaining = value; }
		/// <summary>
		/// The plural "s" is dropped only for exactly one, so 1 gives "1 Remaining Payment" while 0
		/// or 3 give "Payments".
		/// </summary>
		public string PaymentsRemainingText => $"{paymentsRemaining} Remaining Payment{(paymentsRemaining == 1 ? string.Empty : "s")}";
		/// <summary>
		/// The "C" format applies the current culture's currency symbol and decimal places.
		/// </summary>
		public string TotalPaymentsRemainingText => $"Total Remaining Balance: {totalPaymentsRemaining:C}";
	}
	class BillPayGroupHeaderCell : ViewCell
	{
		public BillPayGroupHeaderCell()
		{
		}
	}
}
