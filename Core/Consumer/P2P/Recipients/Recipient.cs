/*
 * Holds one payment recipient as a plain data record that implements IRecipient: its validity
 * period, usage and verification times, next and last payments, names, contact channels with their
 * notification flags, and a default security question and answer. Every property is a bare get and
 * set over its own private field, so no value is checked, trimmed or derived. The DataRoot and
 * DataProperty attributes pair the class and each property with the snake_case key shown beside
 * it.
 */
using System;
using Bank.Online.Contacts;
using Core.Consumer.P2P.Payments;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Recipients
{
  [DataRoot("recipient")]
  public class Recipient : IRecipient
  {
    #region Data Members
    /// <summary>
    /// Reference and nullable fields start as null, and the two notification flags start as false,
    /// until a setter runs.
    /// </summary>
    private string id;
    /// <summary>
    /// From is a non-nullable DateTime, so a recipient built without setting it reports
    /// DateTime.MinValue rather than null, unlike Thru and the other timestamps.
    /// </summary>
    private DateTime from;
    private DateTime? thru;
    private DateTime? modified;
    private DateTime? lastUsed;
    private DateTime? verified;
    /// <summary>
    /// Both payment fields are typed by the IP2PRecipientPayment interface, so any implementation
    /// may be stored, and the setters keep whatever reference they are given.
    /// </summary>
    private IP2PRecipientPayment nextPayment;
    private IP2PRecipientPayment lastPayment;
    private string displayAs;
    private string givenName;
    private string surname;
    private string nickname;
    private string emailAddress;
    private bool sendEmailNotifications;
    private PhoneNumber phone;
    private bool sendSmsNotifications;
    private string defaultSecurityQuestion;
    private string defaultSecurityAnswer;
    #endregion

    #region Object Properties
    [DataProperty("id")]
    public string Id { get => this.id; set => this.id = value; }

    [DataProperty("from")]
    public DateTime From { get => this.from; set => this.from = value; }

    [DataProperty("thru")]
    public DateTime? Thru { get => this.thru; set => this.thru = value; }

    [DataProperty("modified")]
    public DateTime? Modified { get => this.modified; set => this.modified = value; }

    [DataProperty("last_used")]
    public DateTime? LastUsed { get => this.lastUsed; set => this.lastUsed = value; }

    [DataProperty("verified")]
    public DateTime? Verified { get => this.verified; set => this.verified = value; }

    [DataProperty("next_payment")]
    public IP2PRecipientPayment NextPayment { get => this.nextPayment; set => this.nextPayment = value; }

    [DataProperty("last_payment")]
    public IP2PRecipientPayment LastPayment { get => this.lastPayment; set => this.lastPayment = value; }

    [DataProperty("display_as")]
    public string DisplayAs { get => this.displayAs; set => this.displayAs = value; }

    [DataProperty("given_name")]
    public string GivenName { get => this.givenName; set => this.givenName = value; }

    [DataProperty("surname")]
    public string Surname { get => this.surname; set => this.surname = value; }

    [DataProperty("nickname")]
    public string Nickname { get => this.nickname; set => this.nickname = value; }

    [DataProperty("email_address")]
    public string EmailAddress { get => this.emailAddress; set => this.emailAddress = value; }

    [DataProperty("email_notifications")]
    public bool SendEmailNotifications { get => this.sendEmailNotifications; set => this.sendEmailNotifications = value; }

    [DataProperty("phone")]
    public PhoneNumber Phone { get => this.phone; set => this.phone = value; }

    [DataProperty("sms_notifications")]
    public bool SendSmsNotifications { get => this.sendSmsNotifications; set => this.sendSmsNotifications = value; }

    [DataProperty("security_question")]
    public string DefaultSecurityQuestion { get => this.defaultSecurityQuestion; set => this.defaultSecurityQuestion = value; }

    [DataProperty("security_answer")]
    public string DefaultSecurityAnswer { get => this.defaultSecurityAnswer; set => this.defaultSecurityAnswer = value; }
    #endregion
  }
}
