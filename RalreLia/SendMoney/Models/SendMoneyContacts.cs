/*
 * Row model for a send-money contact. Setting Contact walks the recipient's contact items and
 * fills ContactEmail and ContactPhone by channel name. The visibility getters derive from those
 * fields and from pendingVerification. Most other properties are setter-only and store into
 * private fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Resources.Common;
using RalreLia.Util.Extensions;
using Core.Consumer.P2P.Recipients;

namespace RalreLia.SendMoney.Models
{
    public partial class SendMoneyContacts
    {
        string contactName;
        string contactPhone;
        string contactEmail;
        string sendDate;
        string amount;
        string pendingVerification;

        bool isMethodPhone;
        bool isReadOnly = false;
        bool useBoldFonts = false;
        IRecipient contact;
        AsyncCommand<object> selectionCommand;

        public string ContactName
        {
            get => this.contactName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contactName = value;
        }

        public string ContactPhone
        {
            get => this.contactPhone;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contactPhone = value;
        }

        public string ContactEmail
        {
            get => this.contactEmail;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.contactEmail = value;
        }

        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public string CircleButton
        {
            // Acronym of contactName through GetAcronym, so it reflects whatever ContactName held
            // when read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.contactName.GetAcronym();
        }

        public string Amount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.amount = value;
        }

        public string SendDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.sendDate = value;
        }

        public string PendingVerification
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.pendingVerification = value;
        }

        public bool IsMethodPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.isMethodPhone = value;
        }

        /// <summary>
        /// Visible for any non-null, non-empty email; the phone getter below follows the same rule.
        /// </summary>
        public bool IsEmailVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => !string.IsNullOrEmpty(this.contactEmail);
        }

        public bool IsPhoneVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => !string.IsNullOrEmpty(this.contactPhone);
        }

        public bool IsEditVisible
        {
            // The lowercased pendingVerification is compared with PAYAM.ContactPending, and
            // IsMoneyButtonVisible is its exact negation. With pendingVerification null, edit is
            // hidden and the money button shown.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pendingVerification?.ToLower() == PAYAM.ContactPending; }
        }

        public bool IsMoneyButtonVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pendingVerification?.ToLower() != PAYAM.ContactPending; }
        }

        public bool IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.isReadOnly = value;
        }

        public bool UseBoldFonts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.useBoldFonts = value;
        }

        public IRecipient Contact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value must be a concrete Recipient, because the cast below throws
                // InvalidCastException for any other IRecipient.
                this.contact = value;

                foreach (var contactItem in ((Recipient)contact).ContactItems)
                {
                    // Channel names are lowercased invariantly before comparison. Email items are
                    // stored raw and phone items go through GetFormattedPhone. Other channels are
                    // skipped, and if several items share a channel, the last one wins.
                    if (contactItem.Channel.Name.ToLower(CultureInfo.InvariantCulture) == PAYAM.ContactEmail)
                    {
                        ContactEmail = contactItem.Item;
                        continue;
                    }

                    // A channel absent from the list leaves its field holding any earlier value.
                    if (contactItem.Channel.Name.ToLower(CultureInfo.InvariantCulture) != PAYAM.ContactPhone)
                        continue;

                    ContactPhone = contactItem.Item.GetFormattedPhone();
                }
            }
        }

        public AsyncCommand<object> SelectionCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.selectionCommand = value;
        }
    }
}
