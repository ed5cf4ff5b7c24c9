namespace Bank.Online.Deposits
{
    using Bank.Online.Accounts;
    using Bank.Online.Contacts;
    using Bank.Online.Security;
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("response")]
    public class DepositSetupResponse : ProtectedSystemResponse
    {
        private Deposit deposit;
        private bool frontImage;
        private bool backImage;

        [DataProperty("deposit", DataSetType.Common, DataSetType.Default)]
        public Deposit Deposit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("has_front_image", DataSetType.Common, DataSetType.Default)]
        public bool FrontImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("has_back_image", DataSetType.Common, DataSetType.Default)]
        public bool BackImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositSetupResponse()
        { }
    }
}
