/*
 * Reports whether debit card management is available, together with a nonce and protected-system
 * information. Unlike DebitCard it has no DataContract, only the DataRoot key "profile".
 */
namespace Bank.Online.DebitCards
{
    using Bank.Online.Security;
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("profile")]
    public class DebitCardManagementProfile
    {
        private string nonce;
        /// <summary>
        /// A plain bool, so a new profile reads as not eligible until the value is set.
        /// </summary>
        private bool isEligible;
        private ProtectedSystemInformation systemProtection;

        /// <summary>
        /// Here the nonce uses DataProperty, whereas DebitCard and the enrollment request tag their
        /// nonce with DataAttribute.
        /// </summary>
        [DataProperty("nonce", DataSetType.Common, DataSetType.Default)]
        public string Nonce
        {
            get { return nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { nonce = value; }
        }

        [DataAttribute("is_eligible", DataSetType.Common)]
        public bool IsEligible
        {
            get { return isEligible; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { isEligible = value; }
        }

        [DataProperty("protected_system", DataSetType.Common, DataSetType.Default)]
        public ProtectedSystemInformation SystemProtection
        {
            get { return systemProtection; }
            // internal only, so unlike the other two setters, a subclass in another assembly
            // cannot assign it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { systemProtection = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardManagementProfile()
        { }
    }
}
