/*
 * Display model for one debit card in the manage list. Raw values arrive through setters, most of
 * them write-only, and read-only properties build the text shown: AccountLabel joins the account
 * name with a mask constant and the masked digits, AccountLabelWithBalance appends the balance,
 * and CardHolder prefixes the holder name with the debit-card caption. Setting Disabled recomputes
 * CardStatusText from the current Restricted value, so Restricted has to be assigned first.
 */
using Xamarin.Forms;

using Bank.Online.DebitCards;
using RalreLia.Utilities;

namespace RalreLia.DebitCards.Models
{
    public partial class UserDebitCards
    {
        string _CardHolderName;
        string _CardNumber;
        string _AccountName;
        string _AccountMask;
        string _AccountBalance;
        ImageSource _CardImage;
        string _CardStatusText;
        bool _Restricted;
        bool _Disabled;
        bool _InitialState;
        DebitCard _Card;
        CardTransaction _InStoreState;
        CardTransaction _OnlineState;
        CardTransaction _ATMState;
        CardTransaction _InternationalState;

        public string CardHolderName
        {
            set { _CardHolderName = value; }
        }

        public string CardNumber
        {
            get { return _CardNumber; }
            set { _CardNumber = value; }
        }

        public string AccountName
        {
            set { _AccountName = value; }
        }

        public string AccountMask
        {
            set { _AccountMask = value; }
        }

        public string AccountLabel
        {
            get
            {
                // For name "Checking" and mask "1234" this yields "Checking: " followed by
                // SECURED_ACCOUNT_UID_MASK and then "1234"; a null name or mask is formatted as
                // empty text.
                return string.Format("{0}: {1}{2}",
                    this._AccountName,
                    UIConstants.SECURED_ACCOUNT_UID_MASK,
                    this._AccountMask
                );
            }
        }

        public string AccountLabelWithBalance
        {
            get
            {
                // Four spaces and a dollar sign separate the label from the balance string, which
                // is inserted as given with no number formatting.
                return string.Format("{0}    ${1}",
                    this.AccountLabel,
                    this._AccountBalance
                );
            }
        }

        public string AccountBalance
        {
            set
            {
                _AccountBalance = value;
            }
        }

        public ImageSource CardImage
        {
            set { _CardImage = value; }
        }

        public string CardHolder
        {
            get
            {
                // A null or empty holder name falls back to the bare caption, so no dangling " - "
                // separator appears.
                return (this._CardHolderName != null) && this._CardHolderName.Length > 0
                    ? CardConstants.DEBIT_CARD_TEXT + " - " + this._CardHolderName
                    : CardConstants.DEBIT_CARD_TEXT;
            }
        }

        public string CardStatusText
        {
            set { _CardStatusText = value; }
        }

        public bool Restricted
        {
            get { return _Restricted; }
            set { _Restricted = value; }
        }

        public bool Disabled
        {
            get { return _Disabled; }
            set
            {
                _Disabled = value;
                // The status is read from Restricted at the moment of assignment: disabled and
                // unrestricted gives "Disabled", disabled and restricted gives "Restricted", and
                // not disabled gives an empty string. Changing Restricted afterwards does not
                // refresh it.
                CardStatusText = value && !Restricted ? "Disabled" : value && Restricted ? "Restricted" : "";
            }
        }

        public bool InitialState
        {
            set { _InitialState = value; }
        }

        public DebitCard Card
        {
            set { _Card = value; }
        }

        public CardTransaction InStoreState
        {
            set { _InStoreState = value; }
        }

        public CardTransaction OnlineState
        {
            set { _OnlineState = value; }
        }

        public CardTransaction ATMState
        {
            set { _ATMState = value; }
        }

        public CardTransaction InternationalState
        {
            set { _InternationalState = value; }
        }

        /// <summary>
        /// Restricted is written only when true and otherwise keeps its default of false; Disabled
        /// is not touched, so CardStatusText stays unset until Disabled is assigned.
        /// </summary>
        public UserDebitCards(bool _InitialState, bool _restricted = false)
        {
            InitialState = _InitialState;

            if (_restricted)
                Restricted = _restricted;
        }
    }
}
