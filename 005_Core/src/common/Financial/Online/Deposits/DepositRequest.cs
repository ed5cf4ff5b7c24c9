namespace Bank.Online.Deposits
{
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("request")]
    public class DepositRequest
    {
        private string nonce;
        private int? account;
        private decimal? amount;
        private string memo;
        private DepositImage frontImage;
        private DepositImage backImage;

        [DataAttribute("nonce", DataSetType.Common)]
        public string Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("account", DataSetType.Common)]
        public int? Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("amount", DataSetType.Common)]
        public decimal? Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("memo", DataSetType.Common)]
        public string Memo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("front_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage FrontImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("back_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage BackImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositRequest()
        { }
    }
}
