using System;
using System.Runtime.CompilerServices;
using System.Security;
using Bank.Online.Accounts;
using Bank.Online.Security;
using Enterprise.Platforms;
using Enterprise.Serialization;
using Enterprise.System;
using Xamarin.Forms;

namespace Bank.Online.Deposits
{
    [DataRoot("profile")]
    public class DepositProfile
    {
        private DateTime? termsAccepted;

        private string nonce;

        private ProtectedSystemInformation systemProtection;

        [DataProperty("terms_accepted")]
        public DateTime? TermsAccepted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("nonce")]
        public String Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("protected_system")]
        public ProtectedSystemInformation SystemProtection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { }
        }
    }
}
