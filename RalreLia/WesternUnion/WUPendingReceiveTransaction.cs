/*
 * Captures one incoming transfer: date, MTCN, receiver and sender details, the account to credit,
 * currencies, amounts, exchange rate, a nonce and a message. Values arrive only through setters,
 * and the sole getter joins account name and mask. Each decimal setter rounds to two places and
 * passes the result to Truncate before storing it, so the class never holds a caller's raw figure.
 */
using System;

namespace RalreLia.WesternUnion
{
    public class WUPendingReceiveTransaction
    {
        DateTime date;
        string mtcnNumber = string.Empty;
        string receiverName = string.Empty;
        string receiverAddress = string.Empty;
        string accountName = string.Empty;
        string accountMask = string.Empty;
        string senderName = string.Empty;
        string senderCityStateZip = string.Empty;
        string sendingCurrency = string.Empty;
        string receivingCurrency = string.Empty;
        decimal amount;
        decimal receiverAmount;
        decimal exchangeRate;
        string nonce = string.Empty;
        string message = string.Empty;

        public DateTime Date
        {
            set
            {
                date = value;
            }
        }

        public string MTCNNumber
        {
            set
            {
                mtcnNumber = value;
            }
        }

        public string ReceiverName
        {
            set
            {
                receiverName = value;
            }
        }

        public string ReceiverAddress
        {
            set
            {
                receiverAddress = value;
            }
        }

        public string AccountName
        {
            set
            {
                accountName = value;
            }
        }

        /// <summary>
        /// Uses Environment.NewLine like the matching account display, so name "Savings" and mask
        /// "x9876" become two lines.
        /// </summary>
        public string AccountNamewMask
        {
            get
            {
                return accountName + System.Environment.NewLine + accountMask;
            }
        }

        public string AccountMask
        {
            set
            {
                accountMask = value;
            }
        }

        public string SenderName
        {
            set
            {
                senderName = value;
            }
        }

        public string SenderCityStateZip
        {
            set
            {
                senderCityStateZip = value;
            }
        }

        public string SendingCurrency
        {
            set
            {
                sendingCurrency = value;
            }
        }

        public string ReceivingCurrency
        {
            set
            {
                receivingCurrency = value;
            }
        }

        public decimal Amount
        {
            set
            {
                // Decimal.Round with no mode rounds half to even, so 10.345 becomes 10.34, 10.355
                // becomes 10.36 and 10.3451 becomes 10.35; that two-place value is then given to
                // Truncate, and whatever Truncate returns is what gets stored.
                amount = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal ReceiverAmount
        {
            set
            {
                receiverAmount = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal ExchangeRate
        {
            set
            {
                // The rate goes through the same two-place rounding as the money amounts, so
                // 1.23456 is cut to 1.23 before Truncate and the finer digits are lost.
                exchangeRate = Decimal.Round(value, 2).Truncate();
            }
        }

        public string Nonce
        {
            set
            {
                nonce = value;
            }
        }

        public string Message
        {
            set
            {
                message = value;
            }
        }
    }
}
