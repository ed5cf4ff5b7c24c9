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
      set => this.type = value;
    }

    [DataProperty("issuer")]
    public string Issuer
    {
      set => this.issuer = value;
    }

    [DataProperty("number")]
    public string Number
    {
      set => this.number = value;
    }

    [DataProperty("expiration", Format = "date")]
    public DateTime? Expiration
    {
      set => this.expiration = value;
    }
  }
}
