/*
 * Derives from Anomaly and implements IUserProfile explicitly, so the profile members are
 * reachable only through an IUserProfile reference. Most of them return null or false.
 */
using System;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
  [DataRoot("anomaly")]
  public class UserProfileAnomaly : Anomaly, IUserProfile
  {
    string IUserProfile.PrincipalName => null;
    bool IUserProfile.IsVendorManaged => false;
    CustomerType? IUserProfile.CustomerType => null;
    /// <summary>
    /// A DateTime has no null form, so reading EnrolledOn here throws; check for this type before
    /// reading it.
    /// </summary>
    DateTime IUserProfile.EnrolledOn => throw new NotSupportedException();
    DateTime? IUserProfile.LastModified => null;
    LoginActivity IUserProfile.LoginActivity => null;
    LegalName IUserProfile.Name => null;
    DateTime? IUserProfile.BirthDate => null;
    CustomerAddresses IUserProfile.Addresses => null;
    IdentificationCollection IUserProfile.Identification => null;
    OccupationCollection IUserProfile.Occupations => null;
  }
}
