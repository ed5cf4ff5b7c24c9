/*
 * Takes the place of an e-statement response when the call ends in an anomaly. Each
 * IEStatementResponse content member throws InvalidOperationException carrying the anomaly's Cause
 * and Message, and Dispose does nothing.
 */
using System;
using System.IO;
using Core.Anomalies;
using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.EStatement
{
   /// <summary>
   /// Serialization root element for <see cref="EStatementResponseAnomaly"/> type.
   /// </summary>
   [DataRoot]
   public class EStatementResponseAnomaly : Anomaly, IEStatementResponse
   {
      #region Implementation of IDisposable

      /// <summary>
      /// Holds no resources, so a using block around the interface still works.
      /// </summary>
      void IDisposable.Dispose()
      {
      }

      #endregion

      #region Implementation of IEStatementResponse

      Stream IEStatementResponse.ReadImageContent()
      {
         // For example, Cause "A" and Message "B" give the message "A: B".
         throw new InvalidOperationException(this.Cause + ": " + this.Message);
      }

      string IEStatementResponse.ContentType
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }

      string IEStatementResponse.AttachmentName
      {
         get
         {
            throw new InvalidOperationException(this.Cause + ": " + this.Message);
         }
      }
      #endregion
   }
}
