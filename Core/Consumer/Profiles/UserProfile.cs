/*
 * A mutable profile record that implements IUserProfile. Each property is a plain get/set over its
 * own backing field, with no validation or change tracking. Each property carries a DataProperty
 * name for the serialization layer. Nullable fields let a profile leave a customer type,
 * last-modified time or birth date unset.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("user_profile")]
  public class UserProfile : IUserProfile
  {
    #region Data Members
    private string principalName;
    /// <summary>
    /// Defaults to false when never set.
    /// </summary>
    private bool isVendorManaged;
    private CustomerType? customerType;
    /// <summary>
    /// Not nullable, so an unset enrollment date reads as DateTime.MinValue rather than null.
    /// </summary>
    private DateTime enrolledOn;
    private DateTime? lastModified;
    private LoginActivity loginActivity;
    private LegalName name;
    private DateTime? birthDate;
    private CustomerAddresses addresses;
    private IdentificationCollection identification;
    private OccupationCollection occupations;
    #endregion

    #region Object Properties
    [DataProperty("principal_name")]
    public string PrincipalName
    {
      get => this.principalName;
      set => this.principalName = value;
    }

    [DataProperty("vendor_managed")]
    public bool IsVendorManaged
    {
      get => this.isVendorManaged;
      set => this.isVendorManaged = value;
    }

    [DataProperty("customer_type")]
    public CustomerType? CustomerType { get => this.customerType; set => this.customerType = value; }

    [DataProperty("enrolled_on")]
    public DateTime EnrolledOn
    {
      get => this.enrolledOn;
      set => this.enrolledOn = value;
    }

    [DataProperty("last_modified")]
    public DateTime? LastModified
    {
      get => this.lastModified;
      set => this.lastModified = value;
    }

    [DataProperty("login_activity")]
    public LoginActivity LoginActivity
    {
      get => this.loginActivity;
      set => this.loginActivity = value;
    }

    [DataProperty("name")]
    public LegalName Name
    {
      get => this.name;
      set => this.name = value;
    }

    /// <summary>
    /// The "date" format is passed to the serializer with the name, but the property still holds a
    /// full DateTime, so a time part set in code stays in memory.
    /// </summary>
    [DataProperty("birth_date", Format = "date")]
    public DateTime? BirthDate
    {
      get => this.birthDate;
      set => this.birthDate = value;
    }

    [DataProperty("addresses")]
    public CustomerAddresses Addresses
    {
      get => this.addresses;
      set => this.addresses = value;
    }

    /// <summary>
    /// Setters store the caller's collection reference, so later edits through that reference show
    /// up in this profile.
    /// </summary>
    [DataProperty("identification")]
    public IdentificationCollection Identification
    {
      get => this.identification;
      set => this.identification = value;
    }

    [DataProperty("occupations")]
    public OccupationCollection Occupations
    {
      get => this.occupations;
      set => this.occupations = value;
    }
    #endregion
  }
}
