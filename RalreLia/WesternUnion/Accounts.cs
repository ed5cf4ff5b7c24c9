/*
 * Holds one account's name, reference, mask, balance and two checkmark flags, all filled through
 * write-only setters, and builds three display strings by joining the stored name and mask with
 * different separators.
 */
using System;

namespace RalreLia.WesternUnion
{
    public partial class Accounts
    {
        string accountName = string.Empty;
        int reference = 0;
        string accountMask = string.Empty;
        decimal balance = 0;
        bool isCheckmarkVisible = false;
        bool isSelectedCheckmarkVisible = false;

        public string AccountName
        {
            set
            {
                accountName = value;
            }
        }

        public int Reference
        {
            set
            {
                reference = value;
            }
        }

        /// <summary>
        /// Joins name and mask with Environment.NewLine, which is "\r\n" on Windows and "\n"
        /// elsewhere; a part set to null is joined as empty text.
        /// </summary>
        public string AccountNameLine
        {
            get
            {
                return accountName + System.Environment.NewLine + accountMask;
            }
        }

        /// <summary>
        /// For name "Checking" and mask "x1234" this gives "Checking - x1234"; the " - " stays even
        /// when both parts are empty.
        /// </summary>
        public string AccountNameSelectionLine
        {
            get
            {
                return accountName + " - " + accountMask;
            }
        }

        public string AccountMask
        {
            set
            {
                accountMask = value;
            }
        }

        /// <summary>
        /// The same two parts joined by a bare pipe, "Checking|x1234"; splitting on "|" recovers
        /// them only if the name holds no pipe.
        /// </summary>
        public string AccountMaskSelectionLine
        {
            get
            {
                return accountName + "|" + accountMask;
            }
        }

        public decimal Balance
        {
            set
            {
                balance = value;
            }
        }

        public bool IsCheckmarkVisible
        {
            set
            {
                isCheckmarkVisible = value;
            }
        }

        public bool IsSelectedCheckmarkVisible
        {
            set
            {
                isSelectedCheckmarkVisible = value;
            }
        }
    }
}
