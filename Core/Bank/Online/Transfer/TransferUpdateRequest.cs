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
    /// Represents a request to update scheduling and other details for an existing transfer task.
    /// </summary>
    [DataRoot("request")]
    public class TransferUpdateRequest
    {
        private string id;
        private string nonce;
        private Enum<TransferMaintenanceScope> scope;
        private System.DateTime? scheduledFor;
        private decimal? amount;
        private string memo;

        /// <summary>
        /// Gets or sets the unique identifier of the object to get.
        /// </summary>
        [DataAttribute("id", DataSetType.ReadWrite)]
        public string Id
        {
            get { return this.id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.id = value;
            }
        }

        /// <summary>
        /// Gets a one-time cryptographic nonce that enables the request to be identified and controlled during later processing.
        /// </summary>
        [DataProperty("nonce", DataSetType.ReadWrite, DataSetType.Enforced)]
        public string Nonce
        {
            get { return this.nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.nonce = value;
            }
        }

        /// <summary>
        /// Gets or sets the task maintenance scope to use to update the task.
        /// </summary>
        [DataAttribute("scope", DataSetType.ReadWrite)]
        public Enum<TransferMaintenanceScope> Scope
        {
            get { return this.scope; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.scope = value;
            }
        }

        [DataProperty("scheduled_for", DataSetType.ReadWrite, DataSetType.Enforced)]
        public System.DateTime? ScheduledFor
        {
            get { return this.scheduledFor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.scheduledFor = value;
            }
        }

        [DataProperty("amount", DataSetType.ReadWrite, DataSetType.Enforced)]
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

        [DataProperty("memo", DataSetType.ReadWrite, DataSetType.Enforced)]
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
    }
}
