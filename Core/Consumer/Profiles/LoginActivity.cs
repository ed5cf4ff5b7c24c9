/*
 * Holds two login records, last and previous, each pairing a nullable time with an IPAddress, and
 * stores every value exactly as it is given.
 */
using System;
using System.Net;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("login_activity")]
  public class LoginActivity
  {
    private DateTime? lastLoginAt;
    private IPAddress lastLoginFrom;
    private DateTime? previousLoginAt;
    private IPAddress previousLoginFrom;

    [DataProperty("last_login_at")]
    public DateTime? LastLoginAt
    {
      get => this.lastLoginAt;
      set => this.lastLoginAt = value;
    }

    [DataProperty("last_login_from")]
    public IPAddress LastLoginFrom
    {
      get => this.lastLoginFrom;
      set => this.lastLoginFrom = value;
    }

    /// <summary>
    /// Setting the last pair does not touch the previous pair, because each setter writes only its
    /// own field, so nothing here shifts last into previous.
    /// </summary>
    [DataProperty("previous_login_at")]
    public DateTime? PreviousLoginAt
    {
      get => this.previousLoginAt;
      set => this.previousLoginAt = value;
    }

    [DataProperty("previous_login_from")]
    public IPAddress PreviousLoginFrom
    {
      get => this.previousLoginFrom;
      set => this.previousLoginFrom = value;
    }
  }
}
