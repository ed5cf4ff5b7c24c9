/*
 * Returns the result of a transfer search as a "response" data root that extends Ack with one
 * transfers collection.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Scheduling;
using Enterprise.Layouts;
using Enterprise.Layouts.Atm;
using Enterprise.Security;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

using Enterprise;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a response to a request for transfer schedule search.
    /// </summary>
    [DataRoot("response")]
    public class TransferSearchResponse : Ack
    {
        /// <summary>
        /// Stays null until code in the same assembly or a derived type assigns it, because the
        /// setter is protected internal; it is serialized under "transfers".
        /// </summary>
        private TransferSearchCollection transfers;

        [DataProperty("transfers", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferSearchCollection Transfers
        {
            get { return this.transfers; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.transfers = value;
            }
        }
    }
}
