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
        private TransferSchedule schedule;
        private TransferOccurrence occurrence;

        [DataProperty("schedule", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferSchedule Schedule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.schedule = value;
            }
        }

        [DataProperty("occurrence", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferOccurrence Occurrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.occurrence = value;
            }
        }
    }
}
