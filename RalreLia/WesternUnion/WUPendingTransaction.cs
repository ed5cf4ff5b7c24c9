/*
 * Gathers everything for one outgoing transfer before it is sent: dates, MTCN, sender identity and
 * address, the funding account, test question, service type and fee, promotion code, currencies,
 * and a full breakdown of send and receive amounts. It also holds references to a receiver, a
 * currency, notification ids, a receiver validation, pickup notifications and eligible pickup
 * contacts. All of these are set through write-only setters; AccountNamewMask is the only getter.
 * Every decimal setter rounds the value to two places half to even and hands it to Truncate. No
 * setter derives one field from another, so totals and combined strings hold whatever the caller
 * last gave.
 */
using Bank.Online.Contacts;
using System;
using System.Collections.Generic;

namespace RalreLia.WesternUnion
{
    public class WUPendingTransaction
    {
        DateTime date;
        DateTime dateAvailable;
        string mtcnNumber = string.Empty;
        string senderName = string.Empty;
        string senderStreet = string.Empty;
        string senderCity = string.Empty;
        string senderState = string.Empty;
        string senderPostalCode = string.Empty;
        /// <summary>
        /// This combined string is stored on its own and is never built from senderCity,
        /// senderState and senderPostalCode, so the two can disagree if only one side is set.
        /// </summary>
        string senderCityStateZip = string.Empty;
        string senderPhoneNumber = string.Empty;
        string senderPhoneNumberId = string.Empty;
        string senderCountry = string.Empty;
        string myWUNumber = string.Empty;
        string accountName = string.Empty;
        string accountMask = string.Empty;
        string testQuestion = string.Empty;
        string testQuestionAnswer = string.Empty;
        string serviceType = string.Empty;
        decimal serviceTypeFee;
        string serviceTypeOffering = string.Empty;
        bool isFixedOnSend;
        string promotionCode = string.Empty;
        string sendingCurrency = string.Empty;
        string receivingCurrency = string.Empty;
        decimal amount;
        decimal exchangeRate;
        decimal taxes;
        decimal discounts;
        decimal sendingTotal;
        decimal receivingAmount;
        decimal receivingFees;
        decimal receivingTaxes;
        decimal receivingTotal;
        bool isInternational;
        /// <summary>
        /// These reference-typed fields start as null and stay null until their setters run, so
        /// code reading them must handle null.
        /// </summary>
        Receivers receiver = null;
        Currency currentCurrency = null;
        List<string> notificationIds = null;
        ReceiverValidations receiverValidation = null;
        PickupNotifications pickupNotification = null;
        ContactPointCollection eligiblePickupContacts = null;

        public DateTime Date
        {
            set
            {
                date = value;
            }
        }

        public DateTime DateAvailable
        {
            set
            {
                dateAvailable = value;
            }
        }

        public string MTCNNumber
        {
            set
            {
                mtcnNumber = value;
            }
        }

        public string SenderName
        {
            set
            {
                senderName = value;
            }
        }

        public string SenderStreet
        {
            set
            {
                senderStreet = value;
            }
        }

        public string SenderCity
        {
            set
            {
                senderCity = value;
            }
        }

        public string SenderState
        {
            set
            {
                senderState = value;
            }
        }

        public string SenderPostalCode
        {
            set
            {
                senderPostalCode = value;
            }
        }

        public string SenderCityStateZip
        {
            set
            {
                senderCityStateZip = value;
            }
        }

        public string SenderPhoneNumber
        {
            set
            {
                senderPhoneNumber = value;
            }
        }

        public string SenderPhoneNumberId
        {
            set
            {
                senderPhoneNumberId = value;
            }
        }

        public string SenderCountry
        {
            set
            {
                senderCountry = value;
            }
        }

        public string MyWUNumber
        {
            set
            {
                myWUNumber = value;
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
        /// Uses the same name, newline and mask layout as the receive transaction, so both
        /// transactions show the account the same way.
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

        public string TestQuestion
        {
            set
            {
                testQuestion = value;
            }
        }

        public string TestQuestionAnswer
        {
            set
            {
                testQuestionAnswer = value;
            }
        }

        public string ServiceType
        {
            set
            {
                serviceType = value;
            }
        }

        public decimal ServiceTypeFee
        {
            set
            {
                // The fee gets the same treatment as every money field here: 4.995 rounds half to
                // even to 5.00 and 4.985 rounds to 4.98, and the result then passes through
                // Truncate before it is stored.
                serviceTypeFee = Decimal.Round(value, 2).Truncate();
            }
        }

        public string ServiceTypeOffering
        {
            set
            {
                serviceTypeOffering = value;
            }
        }

        public bool IsFixedOnSend
        {
            set
            {
                isFixedOnSend = value;
            }
        }

        public string PromotionCode
        {
            set
            {
                promotionCode = value;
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
                amount = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal ExchangeRate
        {
            set
            {
                // Rounding the rate to two places drops precision before any conversion: 0.8765 is
                // stored from 0.88, so an amount converted with it can differ from one converted
                // at the full rate.
                exchangeRate = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal Taxes
        {
            set
            {
                taxes = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal Discounts
        {
            set
            {
                discounts = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal SendingTotal
        {
            set
            {
                // Nothing in this class adds Amount, ServiceTypeFee, Taxes and Discounts into this
                // total; the caller's figure is stored after the same rounding, so the caller must
                // keep it consistent with its parts.
                sendingTotal = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal ReceivingAmount
        {
            set
            {
                receivingAmount = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal ReceivingFees
        {
            set
            {
                receivingFees = Decimal.Round(value, 2).Truncate();
            }
        }

        public decimal ReceivingTaxes
        {
            set
            {
                receivingTaxes = Decimal.Round(value, 2).Truncate();
            }
        }


        public decimal ReceivingTotal
        {
            set
            {
                // Like SendingTotal, this is taken as given and never checked against
                // ReceivingAmount, ReceivingFees and ReceivingTaxes.
                receivingTotal = Decimal.Round(value, 2).Truncate();
            }
        }

        public bool IsInternational
        {
            set
            {
                isInternational = value;
            }
        }

        /// <summary>
        /// Stores the caller's object itself, not a copy, so later changes made through the
        /// caller's reference are seen here.
        /// </summary>
        public Receivers Receiver
        {
            set
            {
                receiver = value;
            }
        }

        public Currency CurrentCurrency
        {
            set
            {
                currentCurrency = value;
            }
        }

        /// <summary>
        /// The list reference is shared with the caller, so items the caller adds or removes later
        /// also change what this transaction holds.
        /// </summary>
        public List<string> NotificationIds
        {
            set
            {
                notificationIds = value;
            }
        }

        public ReceiverValidations ReceiverValidation
        {
            set
            {
                receiverValidation = value;
            }
        }

        /// <summary>
        /// Because the instance is shared, calling ClearAll on it elsewhere also empties the
        /// notification lists and text this transaction refers to.
        /// </summary>
        public PickupNotifications PickupNotification
        {
            set
            {
                pickupNotification = value;
            }
        }

        public ContactPointCollection EligiblePickupContacts
        {
            set
            {
                eligiblePickupContacts = value;
            }
        }

        public void Reset()
        {

        }
    }
}
