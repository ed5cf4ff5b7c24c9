/*
 * Result wrapper that carries a success flag, a value and optional anomaly details. Constructors
 * that take a result mark success, while those that take anomalies leave Success false and Result
 * at default. Failed is one shared instance per TResult. Because every property has a public
 * setter, changing Failed affects every caller that uses it.
 */
using Foundation.ServiceModel;
using System;
using System.Collections.Generic;

namespace Foundation
{
   public partial class Try<TResult>
   {
      private Boolean _success;
      private TResult _result;
      private IAnomalyDetailCollection _anomalies;

      public static Try<TResult> Failed { get; } = new Try<TResult>(false);

      public Try()
      {
      }

      public Try(TResult result)
      {
         _success = true;
         _result = result;
      }

      public Try(Boolean success, TResult result = default(TResult))
      {
         _success = success;
         _result = result;
      }

      public Try(IAnomalyDetail anomaly)
      {
         _anomalies = new AnomalyDetailCollection { anomaly };
      }

      public Try(IEnumerable<IAnomalyDetail> anomalies)
      {
         _anomalies = new AnomalyDetailCollection(anomalies);
      }

      public Boolean Success { get => _success; set => _success = value; }

      public TResult Result { get => _result; set => _result = value; }

      public IAnomalyDetailCollection Messages { get => _anomalies; set => _anomalies = value; }
   }
}
