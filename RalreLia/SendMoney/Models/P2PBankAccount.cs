/*
 * Holds one bank account for the send-money flow as plain settable properties: an id, account
 * number, nickname, balance object and a selection flag. It also offers a read-only currency
 * string derived from the balance.
 */
using RalreLia.Models;
using Core;
using RalreLia.ResourceLibrary;
using RalreLia.Services;
using Essential.Interfaces.Validators;
using Core.Consumer.Accounts;

namespace RalreLia.SendMoney.Models
{
	public class P2PBankAccount
	{
		private string _id;
		public string Id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _bankAccountNumber;
		public string AccountNumber
		{
			get { return _bankAccountNumber; }
			set { _bankAccountNumber = value; }
		}

		private AccountBalance _balance;
		public AccountBalance Balance
		{
			get { return _balance; }
			set { _balance = value; }
		}

		private string _nickname;
		public string Nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}

		private bool _isSelected;
		public bool IsSelected
		{
			get { return _isSelected; }
			set { _isSelected = value; }
		}

		public string FormattedBalance
		{
			// Balance must be set before this is read, since the getter walks the balance chain
			// down to the amount without null checks.
			get => _balance.AvailableBalance.Money.Amount.Amount.FormatCurrency();
		}
	}
}
