// Stand-in: enums the Core contracts (and the app) use that nobody declares; members from their callers.
namespace Core.Common.Public.Alerts
{
    public enum AlertContactType { Email, Sms, Push }
    public enum AlertOperation { Equal, NotEqual, LessThan, LessThanOrEqual, GreaterThan, GreaterThanOrEqual }
    public enum AlertPrimaryPolicy { None, Optional, Required }
}

namespace Core.Contacts.vNext
{
    public enum PhoneLineType { Unknown, Landline, Mobile, Voip }
    public enum ContactUsageType { Unknown, Personal, Business }
}

namespace Bank.Online.WesternUnion
{
    public enum CurrencyRounding { Normal, Up, Down }
    public enum CurrencySource { Origination, Destination }
    public enum MoneyTransferStatus { Pending, Available, Paid, Cancelled, Refunded }
    public enum QuestionAvailability { None, Optional, Required }
    public enum SurnameFormat { PATERNAL, PATERNAL_MATERNAL }
}

namespace Bank.Online.Scheduling
{
    public enum DateFrequency { Once, Daily, Weekly, BiWeekly, Monthly, Yearly }
    public enum MonthOfYear { January = 1, February, March, April, May, June, July, August, September, October, November, December }
    public enum TaskScheduleState { Active, Suspended, Completed, Cancelled }
    public enum TaskOccurrenceState { Scheduled, Pending, Processed, Cancelled, Error }
}

namespace Bank.Online.Deposits
{
    public enum DepositStatusCode { Pending, Accepted, Rejected }
}

namespace Bank.Online.Org
{
    public enum LocationAvailability { Open, Closed }
}

namespace Bank.Online.Transactions
{
    public enum OnlineTransactionType { Transfer, Payment }
}

namespace Bank.Online.Enrollment
{
    public enum OptInDecision { None, Accept, Decline }
    public enum TermsAndConditionsType { None, Online, Paper }
}

namespace Bank.Online.Payments
{
    public enum PaymentOutcomeType { Failed, Pending, Successful }
    public enum PaymentScheduleType { Once, Recurring }
}

namespace Bank.Online.Accounts
{
    public enum ProductFamily { Basic, ddaChecking, ddaSavings, SpendSave, PersonalLoan, PersonalLineofCredit }
    public enum TransactionStatus { Posted, Pending, Rejected }
    public enum TransactionLedgerType { CR, DR }
}

namespace Bank.Online.Accounts.Statements
{
    public enum StatementDeliveryOptions { Paper, Electronic }
}

namespace Core.Consumer.Accounts
{
    [System.Flags]
    public enum ServiceCodes { None = 0 }
}

namespace Bank.Online.Transfer
{
    public enum TransferMaintenanceScope { ThisTransferOnly = 1, FollowingTransfersOnly = 2, AllTransfersIncluded = 3 }
}
