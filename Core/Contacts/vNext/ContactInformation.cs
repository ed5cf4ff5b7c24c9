/*
 * Base class for contact entries, such as EmailAddress and PhoneNumber, holding the fields they
 * share: an id, a tag, an ordinal, enabled, primary, solicitation and challenge flags, a from and
 * thru date range, and a verified date. Each property is backed by a reference or nullable field
 * and tagged for Enterprise.Serialization in both the In and Out sets. An unsent value therefore
 * stays null instead of becoming false, zero or DateTime.MinValue. The class implements
 * IContactInformation, which ContactInformationAnomaly also implements by answering null for each
 * member.
 */
using System;
using Enterprise.Serialization;
using Bank.Online.Contacts;

namespace Core.Contacts.vNext
{
    [DataRoot]
    public abstract class ContactInformation : IContactInformation
    {
        private string _id;
        private string _tag;
        /// <summary>
        /// A short? limits Ordinal to -32768 through 32767. No ordering or uniqueness among entries
        /// is enforced here.
        /// </summary>
        private short? _ordinal;
        private bool? _isEnabled;
        private bool? _isPrimary;
        private bool? _allowSolicitation;
        private bool? _allowChallenges;
        /// <summary>
        /// The setters assign as given, and nothing in this class compares From with Thru or
        /// VerifiedOn with either one.
        /// </summary>
        private DateTime? _from;
        private DateTime? _thru;
        private DateTime? _verifiedOn;

        [DataProperty("id", DataSetType.In, DataSetType.Out)]
        public string Id 
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataProperty("tag", DataSetType.In, DataSetType.Out)]
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        [DataProperty("ordinal", DataSetType.In, DataSetType.Out)]
        public short? Ordinal
        {
            get { return _ordinal; }
            set { _ordinal = value; }
        }
        [DataProperty("enabled", DataSetType.In, DataSetType.Out)]
        public bool? IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }
        [DataProperty("primary", DataSetType.In, DataSetType.Out)]
        public bool? IsPrimary
        {
            get { return _isPrimary; }
            set { _isPrimary = value; }
        }
        [DataProperty("solicitation", DataSetType.In, DataSetType.Out)]
        public bool? AllowSolicitation
        {
            get { return _allowSolicitation; }
            set { _allowSolicitation = value; }
        }
        [DataProperty("challenges", DataSetType.In, DataSetType.Out)]
        public bool? AllowChallenges
        {
            get { return _allowChallenges; }
            set { _allowChallenges = value; }
        }
        [DataProperty("from", DataSetType.In, DataSetType.Out)]
        public DateTime? From
        {
            get { return _from; }
            set { _from = value; }
        }
        [DataProperty("thru", DataSetType.In, DataSetType.Out)]
        public DateTime? Thru
        {
            get { return _thru; }
            set { _thru = value; }
        }
        [DataProperty("verified", DataSetType.In, DataSetType.Out)]
        public DateTime? VerifiedOn
        {
            get { return _verifiedOn; }
            set { _verifiedOn = value; }
        }
    }
}
