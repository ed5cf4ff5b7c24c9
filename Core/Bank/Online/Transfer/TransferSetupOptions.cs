/*
 * Supplies what a client needs before setting up a transfer: a nonce and two collections of bank
 * account references, one for sources and one for destinations. It is serialized under the
 * "transfer_setup_options" data root and extends Ack.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Accounts;
using Enterprise.Layouts;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

using Enterprise;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a response containing account options for transfers.
    /// </summary>
    [DataRoot("transfer_setup_options")]
    public class TransferSetupOptions : Ack
    {
        /// <summary>
        /// Only Nonce has a public setter, so any caller may replace it; TransferSetupRequest
        /// carries a nonce under the same "nonce" key.
        /// </summary>
        private string nonce;
        private BankAccountReferenceCollection sources;
        private BankAccountReferenceCollection destinations;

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
        /// Sources and destinations are separate collections of the same type; their protected
        /// internal setters limit filling them to the assembly or a subclass.
        /// </summary>
        [DataProperty("sources", DataSetType.ReadWrite, DataSetType.Enforced)]
        public BankAccountReferenceCollection Sources
        {
            get { return this.sources; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.sources = value;
            }
        }

        /// <summary>
        /// Null unless assigned, independently of Sources, so an empty or missing destination list
        /// is not rejected here.
        /// </summary>
        [DataProperty("destinations", DataSetType.ReadWrite, DataSetType.Enforced)]
        public BankAccountReferenceCollection Destinations
        {
            get { return this.destinations; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.destinations = value;
            }
        }
    }
}
