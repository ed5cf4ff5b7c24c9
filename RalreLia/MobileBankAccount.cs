/*
 * Carries a success flag, an account reference and its transactions; the properties are set-only
 * and store values into private fields.
 */
using Bank.Online.Accounts;
using System.Collections.Generic;

namespace RalreLia
{
    public class MobileBankAccount
    {
        private bool _Success;
        private BankAccountReference _Account;
        private List<MobileTransaction> _Transactions;

        public bool Success { set { _Success = value; } }
        public BankAccountReference Account { set { _Account = value; } }
        public List<MobileTransaction> Transactions { set { _Transactions = value; } }
    }
}
