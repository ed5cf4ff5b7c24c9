/*
 * Holds one deposit row for display in the deposits list. Input values such as amount, dates and
 * status go in through write-only setters into private fields. The display-facing texts and styles
 * have private setters and are only assigned in the constructor, so they keep their processed
 * values whatever is written to the inputs. Building an instance reads styles from
 * Application.Current.Resources, so it needs a running application.
 */
using System;
using Bank.Mobile.Online.Deposits;
using Bank.Online;
using Bank.Online.Deposits;
using RalreLia.Accounts.AccountTransactions;
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public class DepositsModel
    {
        DateTime depositDate;
        DateTime submittedDate;
        decimal amount;
        string accountNickName;
        bool isEmpty;
        bool isSuccessful;
        string oid;
        DepositStatusCode statusCode;

        

        public DateTime DepositDate
        {
            set
            {
                depositDate = value;
            }
        }

        public DateTime SubmittedDate
        {
            set
            {
                submittedDate = value;
            }
        }

        public decimal Amount
        {
            set
            {
                this.amount = value;
            }
        }

        public string AccountNickName
        {
            set
            {
                accountNickName = value;
            }
        }

        public bool IsEmpty
        {
            set
            {
                isEmpty = value;
            }
        }
        

        public bool IsSuccessful
        {
            set
            {
                isSuccessful = value;
            }
        }

        public string Oid
        {
            set
            {
                oid = value;
            }
        }

        public DepositStatusCode StatusCode
        {
            set
            {
                statusCode = value;
            }
        }
        
        /// <summary>
        /// Style, glyph and text properties below are readable for binding but writable only inside
        /// this class.
        /// </summary>
        public Style StatusTextStyle
        {
            get; private set;
        }
        
        public bool DisplayFontAwesomeText
        {
            get;
            private set;
        }

        public string FontAwesomeText
        {
            get; private set;
        }

        public string LongDetailStatusText
        {
            get; private set;
        }

        public string SubmittedText
        {
            get; private set;
        }

        public string StatusText
        {
            get; private set;
        }

        public string DetailStatusText
        {
            get; private set;
        }

        public Style DetailStatusStyle
        {
            get; private set;
        }

        public DepositsModel()
        {
            this.SubmittedText = "Transaction Status";
            this.DisplayFontAwesomeText = true;
            this.LongDetailStatusText = "Transaction Processed";
            // Glyph text for the icon font; it shows because DisplayFontAwesomeText is set true
            // just above.
            this.FontAwesomeText = "\ue109";
            this.DetailStatusText = "Processed";
            this.StatusText = "Processed";
            // Throws if Application.Current is null, if the TransactionProcessedText key is
            // missing from the resources, or if that resource is not a Style; both style
            // properties get the same instance.
            this.StatusTextStyle = (Style)Application.Current.Resources["TransactionProcessedText"];
            this.DetailStatusStyle = (Style)Application.Current.Resources["TransactionProcessedText"];
        }
    }
}
