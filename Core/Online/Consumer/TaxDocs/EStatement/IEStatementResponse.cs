using System;
using System.IO;
using Enterprise.Serialization;

namespace Online.Consumer.TaxDocs.EStatement
{
   /// <summary>
   /// Defines methods for access to a <see cref="EStatementResponse"/> type instance.
   /// </summary>
   [DataRoot("estatement", DefaultType = typeof(EStatementResponse))]
   public interface IEStatementResponse:IDisposable
   {
      string ContentType { get; }
      string AttachmentName { get; }
      /// <summary>
      /// Implementations are IDisposable, so callers should dispose the response once reading is
      /// done.
      /// </summary>
      Stream ReadImageContent();
   }
}
