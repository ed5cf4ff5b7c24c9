using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using RalreLia.WesternUnion.Views;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
	/// <summary>
	/// The view model for the send money main page.
	/// </summary>
	public class SendMoneyMainViewModel : BaseWesternUnionViewModel
	{
		/// <summary>
		/// This property has no getter, so a binding can push a value in but can never read one
		/// back.
		/// </summary>
		public bool IsMyWUNumberAvailable
		{
			set
			{
			}
		}

		public bool IsEditMyWUNumber
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the has my wu number property.
		/// </summary>
		/// <value><c>true</c> if has my wu number property; otherwise, <c>false</c>.</value>
		public bool IsMyWUInputStackVisible
		{
			set
			{
			}
		}

		/// <summary>
		/// Is the Add my WU Button enabled.
		/// </summary>
		/// <value><c>true</c> if is add my wu button enabled; otherwise, <c>false</c>.</value>
		public bool IsAddMyWUButtonEnabled
		{
			set
			{
			}
		}

		/// <summary>
		/// The member ship number.
		/// </summary>
		/// <value>The membership.</value>
		public string Membership
		{
			set
			{
			}
		}

		/// <summary>
		/// The new member my WU number.
		/// </summary>
		/// <value>The new my WU number.</value>
		public string NewMyWUNumber
		{
			set
			{
			}
		}

		/// <summary>
		/// All people already transfered to.
		/// </summary>
		/// <value>The previous transactions.</value>
		public ObservableCollection<Receivers> PrevTransactions
		{
			// An ObservableCollection raises change events, so items added to or removed from it
			// show in a bound list without the property being set again.
			set
			{
			}
		}

		/// <summary>
		/// The first receiver item.
		/// </summary>
		/// <value>The first receiver.</value>
		public Receivers FirstItem { get; private set; }

		/// <summary>
		/// Request the App get receiver (to be) transactions.
		/// </summary>
		private async void LoadTransactions()
		{
		}

		/// <summary>
		/// Update receivers.
		/// </summary>
		public async void UpdateReceivers(PersonCollection receivers)
		{
		}

		/// <summary>
		/// Request the App get receiver transactions so far.
		/// </summary>
		public async void RemoveMyWUReceivers()
		{
		}

		/// <summary>
		/// New/Add receiver send button.
		/// </summary>
		public void NewReceiver_BlockingClicked(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// On tap of transfer list item.
		/// </summary>
		public void TransferList_ItemTapped(object sender, ItemTappedEventArgs e)
		{
		}

		/// <summary>
		/// Init the results. 
		/// </summary>
		internal void InitResults(RalreLia.Services.Api<SendMoneyTransferResponse> message, SendMoneyTransferResponse response)
		{
			#region == Check for app and system errors ==
			{
				// Nothing found, nothing to proces
				if (response == null || response.Error != null || response.Receivers == null)
				{
					// The || checks run left to right and stop at the first true one, so Error and
					// Receivers are read only once response is known to be non-null. Any one of
					// the three conditions ends processing before receivers are used.
					return;
				}
			}
			#endregion
		}

		/// <summary>
		/// Enter my WU number text box text changed.
		/// </summary>
		public void EnterMyWU_TextChanged(object sender, TextChangedEventArgs e)
		{
		}

		/// <summary>
		/// Add my WU number button clicked.
		/// </summary>
		public async void AddMyWUButton_BlockingClicked(PersonCollection receivers)
		{
		}

		/// <summary>
		/// Edit the member MyWUNumber tapped.
		/// </summary>
		public void EditMyWUNumberTap_Tapped(object sender, EventArgs e)
		{
		}

		private void SetStackVisibility()
		{
		}
	}
}
