/*
 * Extends ProtectedSystemResponse rather than Ack, and returns a Deposit with two flags that say
 * whether the front and back images are present.
 */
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
        /// <summary>
        /// Plain bools that default to false. Their keys are has_front_image and has_back_image,
        /// although elsewhere the property names FrontImage and BackImage hold DepositImage
        /// objects.
        /// </summary>
        private bool frontImage;
        private bool backImage;

        [DataProperty("deposit", DataSetType.Common, DataSetType.Default)]
        public Deposit Deposit
        {
            get { return deposit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { deposit = value; }
        }

        [DataProperty("has_front_image", DataSetType.Common, DataSetType.Default)]
        public bool FrontImage
        {
            get { return frontImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { frontImage = value; }
        }

        [DataProperty("has_back_image", DataSetType.Common, DataSetType.Default)]
        public bool BackImage
        {
            get { return backImage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { backImage = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositSetupResponse()
        { }
    }
}
