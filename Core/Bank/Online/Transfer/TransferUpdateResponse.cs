/*
 * Answers a transfer update request with a schedule and an occurrence under a "response" data root
 * that extends Ack; it has the same shape as TransferSetupResponse.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Scheduling;
using Enterprise.Layouts;
using Enterprise.Security;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

using Enterprise;

namespace Bank.Online.Transfer
{
    /// <summary>
    /// Represents a response to a request to update scheduling and other details for an existing transfer task.
    /// </summary>
    [DataRoot("response")]
    public class TransferUpdateResponse : Ack
    {
        /// <summary>
        /// Neither field is set by this class; with public setters, any caller may assign them in
        /// any order, and either may be left null.
        /// </summary>
        private TransferSchedule schedule;
        private TransferOccurrence occurrence;

        [DataProperty("schedule", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferSchedule Schedule
        {
            get { return this.schedule; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.schedule = value;
            }
        }

        /// <summary>
        /// Serialized under "occurrence" with the Enforced flag, matching the key used by the other
        /// transfer responses.
        /// </summary>
        [DataProperty("occurrence", DataSetType.ReadWrite, DataSetType.Enforced)]
        public TransferOccurrence Occurrence
        {
            get { return this.occurrence; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // assign value
                this.occurrence = value;
            }
        }
    }
}
