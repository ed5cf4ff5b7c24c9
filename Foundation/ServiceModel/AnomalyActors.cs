/*
 * Serializable set of actor-name strings that exposes Client and Service as shared static names.
 */
using Foundation.Serialization;
using System;
using System.Collections.Generic;
namespace Foundation.ServiceModel
{
   [DataObject("actors")]
   public class AnomalyActors : HashSet<String>
   {
      public static readonly String Client;
      public static readonly String Service;
   }
}
