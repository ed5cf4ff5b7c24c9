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
      set => this.lastLoginAt = value;
    }

    [DataProperty("last_login_from")]
    public IPAddress LastLoginFrom
    {
      set => this.lastLoginFrom = value;
    }

    [DataProperty("previous_login_at")]
    public DateTime? PreviousLoginAt
    {
      set => this.previousLoginAt = value;
    }

    [DataProperty("previous_login_from")]
    public IPAddress PreviousLoginFrom
    {
      set => this.previousLoginFrom = value;
    }
  }
}
