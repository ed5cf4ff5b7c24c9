using System.Runtime.CompilerServices;
using Bank.Online.Accounts;
using Bank.Online.Scheduling;
using Enterprise;
using Enterprise.Billpay;
using Enterprise.Layouts;
using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a request to schedule a transfer between bank accounts.
    /// </summary>
    [DataRoot("request")]
    public class TransferSetupRequest
    {
        private string nonce;
        private string fromAccount;
        private string toAccount;
        private decimal? amount;
        private string memo;
        private TaskScheduleRequest schedule;

        [DataProperty("nonce", DataSetType.ReadWrite, DataSetType.Enforced)]
        public string Nonce
        {
            get { return this.nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.nonce = value;
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier of the bank account from which to make the transfer.
        /// </summary>
        [DataAttribute("from_account", DataSetType.ReadWrite)]
        public string FromAccount
        {
            get { return this.fromAccount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.fromAccount = value;
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier of the bank account to which to make the transfer.
        /// </summary>
        [DataAttribute("to_account", DataSetType.ReadWrite)]
        public string ToAccount
        {
            get { return this.toAccount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.toAccount = value;
            }
        }

        [DataAttribute("amount", DataSetType.ReadWrite)]
        public decimal? Amount
        {
            get { return this.amount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.amount = value;
            }
        }

        [DataAttribute("memo", DataSetType.ReadWrite)]
        public string Memo
        {
            get { return this.memo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.memo = value;
            }
        }

        [DataProperty("schedule", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TaskScheduleRequest Schedule
        {
            get { return this.schedule; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.schedule = value;
            }
        }
    }
}
