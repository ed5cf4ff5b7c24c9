/*
 * Stores a deposit profile: when the terms were accepted, a nonce and protected system
 * information, each a plain field behind a property that does no checking.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using Bank.Online.Accounts;
using Bank.Online.Security;
using Enterprise.Platforms;
using Enterprise.Serialization;
using System.Runtime.Serialization;
using Xamarin.Forms;

namespace Bank.Online.Deposits
{
    [DataRoot("profile")]
    public class DepositProfile
    {
        /// <summary>
        /// Null until a time is assigned.
        /// </summary>
        private DateTime? termsAccepted;

        private string nonce;

        private ProtectedSystemInformation systemProtection;

        [DataProperty("terms_accepted")]
        public DateTime? TermsAccepted
        {
            get { return termsAccepted; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { termsAccepted = value; }
        }

        [DataProperty("nonce")]
        public String Nonce
        {
            get { return nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { nonce = value; }
        }

        [DataProperty("protected_system")]
        public ProtectedSystemInformation SystemProtection
        {
            get { return systemProtection; }
            // This setter is internal only, unlike the protected internal setters beside it, so
            // derived types outside this assembly cannot assign it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set { systemProtection = value; }
        }
    }
}
