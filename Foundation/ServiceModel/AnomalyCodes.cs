/*
 * Holds static read-only strings that name anomaly codes such as NotFound, Conflict and Timeout.
 * Because each field is readonly, it cannot be reassigned after type initialization, and every
 * caller sees the same value for a given code.
 */
using Foundation.Serialization;
using System;
namespace Foundation.ServiceModel
{
   public static class AnomalyCodes
   {
      public static readonly String InvalidRequest;
      public static readonly String NotFound;
      public static readonly String AuthenticationRequired;
      public static readonly String AccessDenied;
      public static readonly String Conflict;
      public static readonly String Gone;
      public static readonly String TooLarge;
      public static readonly String Required;
      public static readonly String UnhandledException;
      public static readonly String NotImplemented;
      public static readonly String Unavailable;
      public static readonly String Maintenance;
      public static readonly String NotSupported;
      public static readonly String Timeout;
   }
}
