/*
 * Declares the data shapes exchanged with the online payment service: payees, blackout days,
 * payment occurrences, profiles, and the requests and responses that carry them. Class-level
 * DataRoot, DataAttribute, DataProperty and DataEnumeration attributes from
 * Enterprise.Serialization give each type and member its serialized name. Request types have
 * public setters and private getters, so callers fill them but cannot read them back. Most
 * response types derive from Ack and have protected internal setters, so they are filled from
 * inside the assembly or by derived types. The collection types are plain generic lists that pass
 * their constructor arguments to List.
 */
using System;
using System.Collections.Generic;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Enterprise;
using Bank.Online.Accounts;
using Bank.Online.Security;
using Bank.Online.Scheduling;

namespace Bank.Online.Payments
{
  /// <summary>
  /// A payee record. Most optional values are nullable, so a value that was never set stays null
  /// instead of becoming zero or false.
  /// </summary>
  [DataRoot("payee")]
  public class Payee
  {

    [DataAttribute("id", DataSetType.NonNil)]
    public string Id { get; protected internal set; }

    [DataAttribute("name", DataSetType.NonNil)]
    public string Name { get; protected internal set; }

    [DataAttribute("nickname", DataSetType.NonNil)]
    public string Nickname { get; protected internal set; }

    [DataAttribute("account_number", DataSetType.NonNil)]
    public string AccountNumber { get; protected internal set; }

    /// <summary>
    /// Has no mapping attribute, unlike its neighbours, so it gets no serialized name here and is
    /// only set through its protected internal setter.
    /// </summary>
    public PaymentOccurrence LastPayment { get; protected internal set; }

    [DataAttribute("cut_off_time", DataSetType.NonNil)]
    public DateTime? CutOffTime { get; protected internal set; }
    
    [DataAttribute("lead_days", DataSetType.NonNil)]
    public int? LeadDays { get; protected internal set; }

    [DataAttribute("past_cutoff", DataSetType.NonNil)]
    public bool? IsPastCutOffTime { get; protected internal set; }

    [DataAttribute("has_memo", DataSetType.NonNil)]
    public bool? HasMemo { get; protected internal set; }

    /// <summary>
    /// Outside code can only write this flag, because its getter is private.
    /// </summary>
    public bool IsSelected { set; private get; }

    /// <summary>
    /// Falls back to Name only when Nickname is null. A nickname that is set but empty is still
    /// returned instead of the name.
    /// </summary>
    public string NicknameOrName => this.Nickname ?? this.Name;
  }

  /// <summary>
  /// A list of payees under the root name payees. Its constructors mirror List's default, capacity
  /// and copy constructors.
  /// </summary>
  [DataRoot("payees")]
  public class PayeeCollection : List<Payee>
  {
    public PayeeCollection()
    {
    }

    public PayeeCollection(int capacity) : base(capacity)
    {
    }

    public PayeeCollection(IEnumerable<Payee> collection) : base(collection)
    {
    }
  }

  /// <summary>
  /// Returns the payees from a search on top of the Ack base response.
  /// </summary>
  [DataRoot("response")]
  public class PayeeSearchResponse : Ack
  {
    [DataProperty("payees", DataSetType.NonNil, default(DataSetType))]
    public PayeeCollection Payees { get; protected internal set; }
  }

  /// <summary>
  /// Blackout calendar dates. The class-level DataEnumeration attribute gives each DateTime item
  /// the name day.
  /// </summary>
  [DataRoot("dates")]
  [DataEnumeration("day", DataSetType.NonNil, default(DataSetType))]
  public class PaymentBlackoutDates : List<DateTime>
  {
    public PaymentBlackoutDates()
    {
    }

    public PaymentBlackoutDates(int capacity) : base(capacity)
    {
    }

    public PaymentBlackoutDates(IEnumerable<DateTime> collection) : base(collection)
    {
    }
  }

  /// <summary>
  /// Pairs recurring blackout weekdays with specific blackout dates. Unlike most responses here,
  /// both properties have public setters.
  /// </summary>
  [DataRoot("response")]
  public class PaymentBlackoutResponse : Ack
  {
    [DataProperty("weekdays", DataSetType.NonNil, default(DataSetType))]
    public PaymentBlackoutWeekdays Weekdays { set; get; }

    [DataProperty("dates", DataSetType.NonNil, default(DataSetType))]
    public PaymentBlackoutDates Dates { set; get; }
  }

  /// <summary>
  /// Recurring blackout weekdays as DayOfWeek values, each item named day like the dates list.
  /// </summary>
  [DataRoot("weekdays")]
  [DataEnumeration("day", DataSetType.NonNil, default(DataSetType))]
  public class PaymentBlackoutWeekdays : List<DayOfWeek>
  {
    public PaymentBlackoutWeekdays()
    {
    }

    public PaymentBlackoutWeekdays(int capacity) : base(capacity)
    {
    }

    public PaymentBlackoutWeekdays(IEnumerable<DayOfWeek> collection) : base(collection)
    {
    }
  }

  /// <summary>
  /// Identifies the payment to cancel by Id and Nonce. Scope is an Enum wrapper over
  /// PaymentMaintenanceScope that selects how much of the payment the cancel applies to.
  /// </summary>
  [DataRoot("request")]
  public class PaymentCancelRequest
  {
    [DataAttribute("id", DataSetType.NonNil)]
    public string Id { set; private get; }

    [DataProperty("nonce", DataSetType.NonNil, default(DataSetType))]
    public string Nonce { set; private get; }

    [DataAttribute("scope", DataSetType.NonNil)]
    public Enum<PaymentMaintenanceScope> Scope { set; private get; }
  }

  /// <summary>
  /// Returns the schedule together with the occurrence that was cancelled and the next occurrence.
  /// </summary>
  [DataRoot("response")]
  public class PaymentCancelResponse : Ack
  {
    [DataProperty("schedule", DataSetType.NonNil, default(DataSetType))]
    public PaymentSchedule Schedule { get; protected internal set; }

    [DataProperty("cancelled", DataSetType.NonNil, default(DataSetType))]
    public PaymentOccurrence Cancelled { get; protected internal set; }

    [DataProperty("next", DataSetType.NonNil, default(DataSetType))]
    public PaymentOccurrence Next { get; protected internal set; }
  }

  /// <summary>
  /// A list of payment occurrences whose root name is upcoming. PaymentResponse uses it for its
  /// History property.
  /// </summary>
  [DataRoot("upcoming")]
  public class PaymentHistoryCollection : List<PaymentOccurrence>
  {
    public PaymentHistoryCollection()
    {
    }

    public PaymentHistoryCollection(int capacity) : base(capacity)
    {
    }

    public PaymentHistoryCollection(IEnumerable<PaymentOccurrence> collection) : base(collection)
    {
    }
  }

  /// <summary>
  /// One payment instance, which builds on TaskOccurrence.
  /// </summary>
  [DataRoot("payment")]
  public class PaymentOccurrence : TaskOccurrence
  {
    [DataAttribute("id", DataSetType.NonNil)]
    public string Id { get; protected internal set; }

    [DataProperty("nonce", DataSetType.NonNil, default(DataSetType))]
    public string Nonce { get; protected internal set; }

    /// <summary>
    /// Amount is a non-nullable decimal, so it reads 0 when the data never set it.
    /// </summary>
    [DataAttribute("amount", DataSetType.NonNil)]
    public decimal Amount { get; protected internal set; }

    [DataProperty("memo", DataSetType.NonNil, default(DataSetType))]
    public string Memo { get; protected internal set; }

    [DataProperty("schedule_type", DataSetType.NonNil, default(DataSetType))]
    public PaymentScheduleType ScheduleType { get; protected internal set; }

    /// <summary>
    /// These three timestamps are nullable attributes. StateModified below is mapped as a property
    /// rather than an attribute.
    /// </summary>
    [DataAttribute("deliver_by", DataSetType.NonNil)]
    public DateTime? DeliverBy { get; protected internal set; }

    [DataAttribute("created", DataSetType.NonNil)]
    public DateTime? Created { get; protected internal set; }

    [DataAttribute("modified", DataSetType.NonNil)]
    public DateTime? Modified { get; protected internal set; }

    [DataProperty("state_modified", DataSetType.NonNil, default(DataSetType))]
    public DateTime? StateModified { get; protected internal set; }

    [DataProperty("outcome", DataSetType.NonNil, default(DataSetType))]
    public PaymentOutcome Outcome { get; protected internal set; }
  }

  /// <summary>
  /// The outcome of a payment as a display Name plus a PaymentOutcomeType, mapped under the root
  /// name status.
  /// </summary>
  [DataRoot("status")]
  public class PaymentOutcome
  {
    [DataAttribute("name", DataSetType.NonNil)]
    public string Name { set; get; }

    [DataAttribute("type", DataSetType.NonNil)]
    public PaymentOutcomeType Type { set; get; }
  }

  /// <summary>
  /// Paging options that callers can only write. After and Before are string markers, and Offset
  /// and Max stay null unless they are set.
  /// </summary>
  [DataRoot("paging")]
  public class PaymentPaging
  {
    [DataAttribute("after", DataSetType.NonNil)]
    public string After { set; private get; }

    [DataAttribute("before", DataSetType.NonNil)]
    public string Before { set; private get; }

    [DataAttribute("offset", DataSetType.NonNil)]
    public int? Offset { set; private get; }

    [DataAttribute("max", DataSetType.NonNil)]
    public int? Max { set; private get; }
  }

  [DataRoot("profile")]
  public class PaymentProfile
  {
    [DataAttribute("id", DataSetType.NonNil)]
    public string Id { get; protected internal set; }

    [DataAttribute("is_enrolled", DataSetType.NonNil)]
    public bool IsEnrolled { get; protected internal set; }

    [DataAttribute("enrolled_on", DataSetType.NonNil)]
    public DateTime? EnrolledOn { get; protected internal set; }

    /// <summary>
    /// The setter is internal rather than protected internal, so derived types in other assemblies
    /// cannot assign this property.
    /// </summary>
    [DataProperty("protected_system", DataSetType.NonNil, default(DataSetType))]
    public ProtectedSystemInformation SystemProtection { get; internal set; }
  }

  /// <summary>
  /// Returns the payment profile along with the bank accounts that can fund payments.
  /// </summary>
  [DataRoot("response")]
  public class PaymentProfileResponse : Ack
  {
    [DataProperty("profile", DataSetType.NonNil, default(DataSetType))]
    public PaymentProfile Profile { get; protected internal set; }

    [DataProperty("funding_accounts", DataSetType.NonNil, default(DataSetType))]
    public BankAccountReferenceCollection FundingAccounts { get; protected internal set; }
  }

  /// <summary>
  /// Selects payments by Id, by a From to Thru date range, by a Future count, and by State, where
  /// State wraps TaskOccurrenceState.
  /// </summary>
  [DataRoot("request")]
  public class PaymentRequest
  {
    [DataAttribute("id", DataSetType.NonNil)]
    public string Id { set; private get; }

    [DataAttribute("from", DataSetType.NonNil)]
    public DateTime? From { set; private get; }

    [DataAttribute("thru", DataSetType.NonNil)]
    public DateTime? Thru { set; private get; }

    [DataAttribute("future", DataSetType.NonNil)]
    public int? Future { set; private get; }

    [DataAttribute("state", DataSetType.NonNil)]
    public Enum<TaskOccurrenceState> State { set; private get; }
  }

  /// <summary>
  /// Combines one schedule, one occurrence, future payments and history in a single reply, under
  /// the same response root name as the other replies.
  /// </summary>
  [DataRoot("response")]
  public class PaymentResponse : Ack
  {
    [DataProperty("schedule", DataSetType.NonNil, default(DataSetType))]
    public PaymentSchedule Schedule { get; protected internal set; }

    [DataProperty("occurrence", DataSetType.NonNil, default(DataSetType))]
    public PaymentOccurrence Occurrence { get; protected internal set; }

    [DataProperty("future", DataSetType.NonNil, default(DataSetType))]
    public FuturePaymentCollection Future { get; protected internal set; }

    [DataProperty("history", DataSetType.NonNil, default(DataSetType))]
    public PaymentHistoryCollection History { get; protected internal set; }
  }
}
