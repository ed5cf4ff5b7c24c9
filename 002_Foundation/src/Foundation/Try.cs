using Foundation.ServiceModel;
using System;
using System.Collections.Generic;

namespace Foundation
{
   public class Try<TResult>
   {
      private Boolean _success;
      private TResult _result;
      private IAnomalyDetailCollection _anomalies;

      public static Try<TResult> Failed { get; }

      public Try()
      {
      }

      public Try(TResult result)
      {
      }

      public Try(Boolean success, TResult result = default(TResult))
      {
      }

      public Try(IAnomalyDetail anomaly)
      {
      }

      public Try(IEnumerable<IAnomalyDetail> anomalies)
      {
      }

      public Boolean Success { set => _success = value; }

      public TResult Result { set => _result = value; }

      public IAnomalyDetailCollection Messages { set => _anomalies = value; }
   }
}
