/*
 * Extends Ack with the resulting Deposit and the front and back DepositImage objects. All three
 * are null on a new instance and can be assigned only within the assembly or by subclasses.
 */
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
            get { return deposit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { deposit = value; }
        }

        /// <summary>
        /// Here the images are DepositImage objects, while DepositSetupResponse uses the same
        /// property names for bool flags keyed has_front_image and has_back_image.
        /// </summary>
        [DataProperty("front_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage FrontImage
        {
            get { return frontImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { frontImage = value; }
        }

        [DataProperty("back_image", DataSetType.Common, DataSetType.Default)]
        public DepositImage BackImage
        {
            get { return backImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { backImage = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositResponse()
        { }
    }
}
