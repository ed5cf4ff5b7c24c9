using System;
using System.Runtime.CompilerServices;
using Bank.Online.Accounts;
using Bank.Online.Deposits.Transactions;
using Bank.Online.Resources;
using Bank.Online.Security;
using Enterprise.Serialization;

namespace Bank.Online.Deposits
{
    [DataRoot("deposit")]
    public class Deposit
    {
        private string id;

        private string nonce;

        private BankAccountReference account;
        
        private decimal amount;

        private decimal? originalAmount;

        private string memo;

        private DepositStatus status;

        private DateTime createdOn;

        private DateTime? submittedOn;

        private DateTime? lastModified;

        private DateTime? lastReviewed;

        [DataAttribute("id")]
        public String Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("nonce")]
        public String Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("account")]
        public BankAccountReference Account
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("amount")]
        public Decimal Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("original_amount")]
        public Decimal? OriginalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("memo")]
        public String Memo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("status")]
        public DepositStatus Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("created")]
        public DateTime CreatedOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("submitted")]
        public DateTime? SubmittedOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("last_modified")]
        public DateTime? LastModified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("last_reviewed")]
        public DateTime? LastReviewed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }
    }
}
