namespace Bank.Online.DebitCards
{
    using Bank.Online.Security;
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("profile")]
    public class DebitCardManagementProfile
    {
        private string nonce;
        private bool isEligible;
        private ProtectedSystemInformation systemProtection;

        [DataProperty("nonce", DataSetType.Common, DataSetType.Default)]
        public string Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("is_eligible", DataSetType.Common)]
        public bool IsEligible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("protected_system", DataSetType.Common, DataSetType.Default)]
        public ProtectedSystemInformation SystemProtection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardManagementProfile()
        { }
    }
}
