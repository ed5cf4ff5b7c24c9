/*
 * Wraps one account transaction for display in Xamarin.Forms lists. Raw values come in only
 * through set-only properties, and get-only properties turn them into display text and
 * FontAttributes. Status drives most of the output: Pending and Rejected change the status text,
 * fonts, amount sign and image flag, so Status should be set before any of these getters is read.
 * Occurred feeds both the list grouping key and the status date, and Balance and HasImage are
 * nullable, so the getters that use them treat a missing value as false or empty.
 */
using System;
using Bank.Online.Accounts;
using Xamarin.Forms;
using Enterprise;

namespace RalreLia
{
    public class MobileTransaction
    {
        #region instance members
        string _Id;
        DateTime _Occurred;
        DateTime? _Effective;
        TransactionLedgerType _LedgerType;
        decimal _Amount;
        decimal? _Balance;
        Enum<TransactionStatus> _Status;
        TransactionType _Type;
        string _Description;
        int? _Serial;
        bool? _HasImage;

        #endregion

        public string Id                        { set { _Id = value; } }
        public DateTime Occurred                { set { _Occurred = value; } }
        public DateTime? Effective              { set { _Effective = value; } }
        public TransactionLedgerType LedgerType { set { _LedgerType = value; } }
        public decimal Amount                   { set { _Amount = value; } }
        public decimal? Balance                 { set { _Balance = value; } }
        public Enum<TransactionStatus> Status    { set { _Status = value; } }
        public TransactionType Type             { set { _Type = value; } }
        public string Description               { set { _Description = value; } }
        public int? Serial                      { set { _Serial = value; } }
        public bool? HasImage                   { set { _HasImage = value; } }

        #region getters/setters

        /// <summary>
        /// Formats Occurred as the full month name followed by the four-digit year, using the
        /// current culture, so all transactions in one calendar month share a group key.
        /// </summary>
        public string Group
        {
            get => $"{_Occurred.ToString("MMMM yyyy")}";
        }

        public string DescriptionText
        {
            get { return _Description; }
        }
        /// <summary>
        /// Pending always returns false. Otherwise it returns true only when HasImage was set to
        /// false: HasImage true gives false, HasImage never set (null) gives false, and HasImage
        /// false gives true.
        /// </summary>
        public bool IsRejectImageVisible
        {
            get
            {
                if (_Status.Value == TransactionStatus.Pending)
                {
                    return false;
                }
                else
                {
                    return _HasImage.HasValue ? !_HasImage.Value : false;
                }
            }
        }

        /// <summary>
        /// A null balance counts as not negative. For example, -0.01 gives true, while 0 and null
        /// both give false.
        /// </summary>
        public bool IsNegativeBalance
        {
            get
            {
                decimal bal;
                if (_Balance.HasValue)
                {
                    bal = _Balance.Value;
                    return bal < 0;
                }
                return false;
            }
        }

        public bool IsRedBarVisible
        {
            get => _Status.Value == TransactionStatus.Rejected;
        }

        /// <summary>
        /// Both Rejected and Pending use italic, so only other statuses are drawn upright.
        /// </summary>
        public FontAttributes DescriptionLabelAttribute
        {
            get
            {
                if (_Status.Value == TransactionStatus.Rejected)
                {
                    return FontAttributes.Italic;
                }
                else if (_Status.Value == TransactionStatus.Pending)
                {
                    return FontAttributes.Italic;
                }
                else
                {
                    return FontAttributes.None;
                }
            }
        }

        public FontAttributes StatusLabelAttribute
        {
            get
            {
                if (_Status.Value == TransactionStatus.Rejected)
                {
                    return FontAttributes.Bold;
                }
                else
                {
                    return FontAttributes.None;
                }
            }
        }

        /// <summary>
        /// Other statuses show the Occurred date as two-digit month and day, with no year, so the
        /// year is visible only through Group.
        /// </summary>
        public string StatusText
        {
            get
            {
                if (_Status.Value == TransactionStatus.Rejected)
                {
                    return "REJECTED";
                }
                else if (_Status.Value == TransactionStatus.Pending)
                {
                    return "Pending";
                }
                else
                {
                    return _Occurred.ToString("MM/dd");
                }
            }
        }

        /// <summary>
        /// Returns an empty string, not a formatted zero, when no balance was set, so a missing
        /// balance shows as blank.
        /// </summary>
        public string BalanceText
        {
            get
            {
                if (_Balance.HasValue)
                {
                    return _Balance.Value.ToString(Strings.Currency);
                }
                return "";
            }
        }

        /// <summary>
        /// Pending amounts never get a sign, even for DR entries. Non-pending DR amounts get a
        /// leading "-" added to the Number-formatted amount, and all other ledger types get none.
        /// </summary>
        public string AmountText
        {
            get
            {
                    if (_Status.Value == TransactionStatus.Pending)
                    {
                        // amount is not currency for pending transactions
                        return _Amount.ToString(Strings.Number);
                    }
                    else
                    {
                        if (_LedgerType == TransactionLedgerType.DR)
                        {
                            return "-" + _Amount.ToString(Strings.Number);
                        }
                        else
                        {
                            return _Amount.ToString(Strings.Number);
                        }
                    }
            }
        }

        /// <summary>
        /// Italic only for Pending, so a Rejected amount stays upright while its description is
        /// italic.
        /// </summary>
        public FontAttributes AmountLabelAttribute
        {
            get
            {
                if (_Status.Value == TransactionStatus.Pending)
                {
                    return FontAttributes.Italic;
                }
                else
                {
                    return FontAttributes.None;
                }
            }
        }    

        #endregion

    }
}
