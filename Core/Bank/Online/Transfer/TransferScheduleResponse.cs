/*
 * Holds the answer to a transfer schedule query as a "response" data root that extends Ack with
 * four optional parts: a schedule, one occurrence, a future collection and a history collection.
 * The getters are public, but every setter is protected internal, so only code in the same
 * assembly or a derived type can fill the parts.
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
    /// Represents a response to a request for transfer schedule information.
    /// </summary>
    [DataRoot("response")]
    public class TransferScheduleResponse : Ack
    {
        /// <summary>
        /// The four fields are independent and this class never sets any of them, so a caller must
        /// expect each to be null when the filling code leaves it unassigned.
        /// </summary>
        private TransferSchedule schedule;
        private TransferOccurrence occurrence;
        private FutureTransferCollection future;
        private TransferHistoryCollection history;

        /// <summary>
        /// Serialized under the "schedule" key; Occurrence, Future and History below follow the
        /// same pattern with their own keys and the same Enforced flag.
        /// </summary>
        [DataProperty("schedule", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferSchedule Schedule
        {
            get { return this.schedule; }
            // NoInlining makes each assignment a real method call, so it always shows as its own
            // frame; every setter in these response classes carries the same attribute.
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
            get { return this.occurrence; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.occurrence = value;
            }
        }

        /// <summary>
        /// The "future" key here is shared with the int? Future on TransferScheduleRequest, but the
        /// two values have different types.
        /// </summary>
        [DataProperty("future", DataSetType.ReadWrite, DataSetType.Enforced)]
        public FutureTransferCollection Future
        {
            get { return this.future; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.future = value;
            }
        }

        [DataProperty("history", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferHistoryCollection History
        {
            get { return this.history; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set
            {
                // assign value
                this.history = value;
            }
        }
    }
}
