/*
 * Pairs a TransferSchedule with a TransferOccurrence under the "detailed_transfer" data root.
 * Unlike the response classes beside it, it does not extend Ack.
 */
using System.Runtime.CompilerServices;

using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a transfer search result.
    /// </summary>
    [DataRoot("detailed_transfer")]
    public class TransferSearchResult
    {
        /// <summary>
        /// Both fields are assigned only through protected internal setters, so code outside the
        /// assembly or a subclass can read a result but cannot fill one in.
        /// </summary>
        private TransferSchedule schedule;
        private TransferOccurrence occurrence;

        [DataProperty("schedule", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferSchedule Schedule
        {
            get { return this.schedule; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.schedule = value;
            }
        }

        /// <summary>
        /// Either property may be null on its own, since nothing here requires both to be set
        /// together.
        /// </summary>
        [DataProperty("occurrence", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferOccurrence Occurrence
        {
            get { return this.occurrence; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.occurrence = value;
            }
        }
    }
}
