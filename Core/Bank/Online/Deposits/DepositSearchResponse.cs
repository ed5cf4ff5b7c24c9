/*
 * Extends Ack with a DepositCollection and an IsEnd flag, both assignable only within the assembly
 * or by subclasses.
 */
namespace Bank.Online.Deposits
{
    using Bank.Online.Accounts;
    using Bank.Online.Contacts;
    using Enterprise.Serialization;
    using Enterprise.ServiceModel;
    using System.Runtime.CompilerServices;

    [DataRoot("response")]
    public class DepositSearchResponse : Ack
    {
        /// <summary>
        /// Nullable, so it has three states: null when never set, or true or false once assigned.
        /// </summary>
        private bool? isEnd;
        private DepositCollection deposits;

        [DataProperty("is_end", DataSetType.Common, DataSetType.Default)]
        public bool? IsEnd
        {
            get { return isEnd; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { isEnd = value; }
        }

        /// <summary>
        /// Null until assigned, so readers cannot assume an empty collection.
        /// </summary>
        [DataProperty("deposits", DataSetType.Common, DataSetType.Default)]
        public DepositCollection Deposits
        {
            get { return deposits; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { deposits = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositSearchResponse()
        { }
    }
}
