/*
 * Inbound deposit request holding a nonce, target account, amount, memo, and front and back
 * images. All setters are public so a caller can fill it, and nothing here checks that a field is
 * present or in range.
 */
namespace Bank.Online.Deposits
{
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("request")]
    public class DepositRequest
    {
        private string nonce;
        /// <summary>
        /// Nullable so a missing account or amount stays null rather than 0, letting a reader tell
        /// "not given" apart from a zero value.
        /// </summary>
        private int? account;
        private decimal? amount;
        private string memo;
        private DepositImage frontImage;
        private DepositImage backImage;

        [DataAttribute("nonce", DataSetType.Common)]
        public string Nonce
        {
            get { return nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { nonce = value; }
        }

        [DataAttribute("account", DataSetType.Common)]
        public int? Account
        {
            get { return account; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { account = value; }
        }

        [DataAttribute("amount", DataSetType.Common)]
        public decimal? Amount
        {
            get { return amount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { amount = value; }
        }

        [DataAttribute("memo", DataSetType.Common)]
        public string Memo
        {
            get { return memo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { memo = value; }
        }

        /// <summary>
        /// The images are objects, so they use DataProperty with Common and Default, and both are
        /// null until set.
        /// </summary>
        [DataProperty("front_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage FrontImage
        {
            get { return frontImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { frontImage = value; }
        }

        [DataProperty("back_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage BackImage
        {
            get { return backImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { backImage = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositRequest()
        { }
    }
}
