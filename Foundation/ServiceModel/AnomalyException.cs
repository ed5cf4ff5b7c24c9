/*
 * Defines an exception that carries a collection of anomaly details alongside the usual message
 * and inner exception.
 */
using Foundation.ServiceModel;
using System;

namespace Foundation.ServiceModel
{
   public class AnomalyException : Exception, IAnomalyContainer
   {
      private IAnomalyDetailCollection _anomalies;

      public AnomalyException()
      {
      }

      public AnomalyException(string message) : base(message)
      {
      }

      public AnomalyException(string message, Exception innerException) : base(message, innerException)
      {
      }

      /// <summary>
      /// None of the constructors set this, so it stays null until assigned.
      /// </summary>
      public IAnomalyDetailCollection Anomalies { get => _anomalies; set => _anomalies = value; }
   }
}
