using System.Runtime.CompilerServices;
using Bank.Online.Scheduling;
using Enterprise;
using Enterprise.Billpay;
using Enterprise.Layouts;
using Enterprise.Serialization;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a request for transfer schedules and history.
    /// </summary>
    [DataRoot("request")]
    public class TransferSearchRequest
    {
        private System.DateTime? from;
        private System.DateTime? thru;
        private Enum<TaskOccurrenceState> state;

        /// <summary>
        /// Gets or sets the beginning date for the retrieval.
        /// </summary>
        [DataAttribute("from", DataSetType.ReadWrite)]
        public System.DateTime? From
        {
            get { return this.from; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.from = value;
            }
        }

        /// <summary>
        /// Gets or sets the ending date for the retrieval.
        /// </summary>
        [DataAttribute("thru", DataSetType.ReadWrite)]
        public System.DateTime? Thru
        {
            get { return this.thru; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.thru = value;
            }
        }

        /// <summary>
        /// Gets or sets the state of the task occurrences to retrieve.
        /// </summary>
        [DataAttribute("state", DataSetType.ReadWrite)]
        public Enum<TaskOccurrenceState> State
        {
            get { return this.state; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.state = value;
            }
        }
    }
}
