/*
 * Holds one deposit as a plain data record: an id, a nonce, a reference to the target account, the
 * amount and an optional original amount, a memo, a status and four timestamps. Every property
 * reads or writes its backing field with no checks, so the class keeps no rules of its own. Id and
 * Nonce have public setters. Every other setter is protected internal, so only this assembly or a
 * derived type can call it.
 */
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
        
        /// <summary>
        /// Non-nullable, so a deposit whose amount is never set reads as 0 rather than as missing.
        /// </summary>
        private decimal amount;

        /// <summary>
        /// Null when no original amount is recorded. It is held apart from amount so that both
        /// values can be carried together.
        /// </summary>
        private decimal? originalAmount;

        private string memo;

        private DepositStatus status;

        /// <summary>
        /// Unlike the other timestamps this one is not nullable, so if it is never set it holds
        /// DateTime.MinValue.
        /// </summary>
        private DateTime createdOn;

        /// <summary>
        /// Null until a value is assigned, the same as lastModified and lastReviewed.
        /// </summary>
        private DateTime? submittedOn;

        private DateTime? lastModified;

        private DateTime? lastReviewed;

        [DataAttribute("id")]
        public String Id
        {
            get { return id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { id = value; }
        }

        [DataAttribute("nonce")]
        public String Nonce
        {
            get { return nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { nonce = value; }
        }

        /// <summary>
        /// Account and Status are tagged DataProperty, while the scalar values around them are
        /// tagged DataAttribute.
        /// </summary>
        [DataProperty("account")]
        public BankAccountReference Account
        {
            get { return account; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { account = value; }
        }

        [DataAttribute("amount")]
        public Decimal Amount
        {
            get { return amount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { amount = value; }
        }

        [DataAttribute("original_amount")]
        public Decimal? OriginalAmount
        {
            get { return originalAmount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { originalAmount = value; }
        }

        [DataAttribute("memo")]
        public String Memo
        {
            get { return memo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { memo = value; }
        }

        [DataProperty("status")]
        public DepositStatus Status
        {
            get { return status; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { status = value; }
        }

        [DataAttribute("created")]
        public DateTime CreatedOn
        {
            get { return createdOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { createdOn = value; }
        }

        [DataAttribute("submitted")]
        public DateTime? SubmittedOn
        {
            get { return submittedOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { submittedOn = value; }
        }

        [DataAttribute("last_modified")]
        public DateTime? LastModified
        {
            get { return lastModified; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { lastModified = value; }
        }

        [DataAttribute("last_reviewed")]
        public DateTime? LastReviewed
        {
            get { return lastReviewed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { lastReviewed = value; }
        }
    }
}
