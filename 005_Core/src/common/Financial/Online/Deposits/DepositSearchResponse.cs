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
        private bool? isEnd;
        private DepositCollection deposits;

        [DataProperty("is_end", DataSetType.Common, DataSetType.Default)]
        public bool? IsEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("deposits", DataSetType.Common, DataSetType.Default)]
        public DepositCollection Deposits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositSearchResponse()
        { }
    }
}
