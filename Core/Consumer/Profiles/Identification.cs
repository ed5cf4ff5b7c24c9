/*
 * Describes an identity document by its type, issuer, number and optional expiration, each a plain
 * property over its own field with no validation.
 */
using System;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("identification")]
  public class Identification
  {
    private string type;
    private string issuer;
    private string number;
    private DateTime? expiration;

    [DataProperty("type")]
    public string Type
    {
      get => this.type;
      set => this.type = value;
    }

    [DataProperty("issuer")]
    public string Issuer
    {
      get => this.issuer;
      set => this.issuer = value;
    }

    [DataProperty("number")]
    public string Number
    {
      get => this.number;
      set => this.number = value;
    }

    /// <summary>
    /// Only this property's attribute carries Format = "date", and Expiration stays null when no
    /// expiry has been set.
    /// </summary>
    [DataProperty("expiration", Format = "date")]
    public DateTime? Expiration
    {
      get => this.expiration;
      set => this.expiration = value;
    }
  }
}
