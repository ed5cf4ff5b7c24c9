/*
 * Holds bound strings for the review step, covering the tracking number, receiver, account, sender
 * and amounts, each raising a change notification, plus the confirm handler.
 * ConfirmButton_BlockingClicked logs a completion activity. It sends the user to
 * ReceiveMoneySendPage with the status set to "Failed" when that logging throws or when the stored
 * status is "REJECT".
 */
using System;
using Prism.Navigation;
using Xamarin.Forms;
using RalreLia.Enterprise.Extensions;
using RalreLia.Services;
using RalreLia.Enterprise;
using RalreLia.Shared;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
	public class ReceiveMoneyReviewViewModel : BaseWesternUnionViewModel
	{
		#region Private Variables
		private string _ReviewTrackingNumber;
		/// <summary>
		/// The defaults are a single space, not null.
		/// </summary>
		private string _ReceiverName = " ";
		private string _ReceiverAddress = " ";
		private string _Account = " ";
		private string _SenderName = " ";
		private string _SenderCityStateZip = " ";
		private string _SendingAmountText = " ";
		private string _ReceivingAmountText = " ";
		private WUPendingReceiveTransaction pendingTrans;

		#endregion

		public string TrackingNumber {
            get { return _ReviewTrackingNumber; }
            set
            {
                _ReviewTrackingNumber = value;
                OnPropertyChanged();
            }
		}

		public string ReceiverName {
            get { return _ReceiverName; }
            set
            {
                _ReceiverName = value;
                OnPropertyChanged();
            }
		}
		public string ReceiverAddress
		{
			get { return _ReceiverAddress; }
			set
			{
				_ReceiverAddress = value;
				OnPropertyChanged();
			}
		}
		public string Account
		{
			get { return _Account; }
			set
			{
				_Account = value;
				OnPropertyChanged();
			}
		}
		public string SenderName
		{
            get { return _SenderName; }
            set
			{
				_SenderName = value;
				OnPropertyChanged();
			}
		}
		public string SenderCityStateZip
		{
            get { return _SenderCityStateZip; }
            set
            {
                _SenderCityStateZip = value;
                OnPropertyChanged();
            }
		}
		public string SendingAmountText
		{
            get { return _SendingAmountText; }
            set
            {
                _SendingAmountText = value;
                OnPropertyChanged();
            }
		}
		public string ReceivingAmountText
		{
            get { return _ReceivingAmountText; }
            set
            {
                _ReceivingAmountText = value;
                OnPropertyChanged();
            }
		}

		#region Private Methods
		/// <summary>
		/// The try covers only the first AddActivity call, including the read of FXProvideLockIn.
		/// Any exception there leads to a second AddActivity that logs SendingAmount with its last
		/// flag false, and then to the failure page.
		/// </summary>
		public async void ConfirmButton_BlockingClicked(CompleteReceiveMoneyTransferResponse response)
		{
			try
			{
				this.AddActivity("complete", _WireTransactionInformation.FXProvideLockIn.Value, _WireTransactionInformation.TrackingNumber, true, true);
			}
			catch (Exception)
			{
				this.AddActivity("complete", _WireTransactionInformation.SendingAmount.Value, _WireTransactionInformation.TrackingNumber, true, false);
				_WireTransactionInformation.TransactionStatus = "Failed";
				_PageParameters.Clear();
				_PageParameters.Add("transactionInformation", this._WireTransactionInformation);
				await NavigationService.NavigateAsync($"ReceiveMoneySendPage", _PageParameters);
				return;
			}
			// The status is compared with "REJECT" exactly, so other casings do not match. Any
			// other status leaves the user on this page with no navigation.
			if (this._WireTransactionInformation.TransactionStatus == "REJECT")
			{
				_WireTransactionInformation.TransactionStatus = "Failed";
				_PageParameters.Clear();
				_PageParameters.Add("transactionInformation", this._WireTransactionInformation);
				await NavigationService.NavigateAsync($"ReceiveMoneySendPage", _PageParameters);
				return;
			}
			return;
		}
		#endregion
	}
}
