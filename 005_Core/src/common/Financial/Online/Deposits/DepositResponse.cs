namespace Bank.Online.Deposits
{
    using Bank.Online.Accounts;
    using Enterprise.Serialization;
    using Enterprise.ServiceModel;
    using System.Runtime.CompilerServices;

    [DataRoot("response")]
    public class DepositResponse : Ack
    {
        private Deposit deposit;
        private DepositImage frontImage;
        private DepositImage backImage;

        [DataProperty("deposit", DataSetType.Common, DataSetType.Default)]
        public Deposit Deposit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("front_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage FrontImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("back_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage BackImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositResponse()
        { }
    }
}
