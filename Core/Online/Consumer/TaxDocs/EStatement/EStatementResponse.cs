using System;
using System.IO;
using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Online.Consumer.TaxDocs.EStatement
{
   /// <summary>
   /// Serialization root element for <see cref="EStatementResponse"/> type.
   /// </summary>
   [DataRoot("stream")]
   public partial class EStatementResponse : Ack, IEStatementResponse, IDisposable
   {
      #region Member Variables
      private byte[] _model;
      private string contentType;
      private string encodedContent;
      private bool _disposed;
      #endregion

      #region Construction

      /// <summary>
      /// Initializes a new instance of the <see cref="EStatementResponse"/> class.
      /// </summary>
      public EStatementResponse()
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="EStatementResponse"/> class with the specified byte array as its value.
      /// </summary>
      public EStatementResponse(byte[] model)
      {
         this._model = model;
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="EStatementResponse"/> class with the specified Stream object as its value.
      /// </summary>
      public EStatementResponse(Stream model)
      {
         Assert.ArgumentNotNull(model, "model");
         using (MemoryStream stream = new MemoryStream())
         {
            model.CopyTo(stream);
            this._model = stream.ToArray();
         }
      }

      #endregion

      #region Properties

      /// <summary>
      /// Gets the content type element.
      /// </summary>
      [DataProperty("content_type", DataSetType.Read, DataSetType.Empty)]
      public string ContentType
      {
         get { return this.contentType; }
         protected internal set { this.contentType = value; }
      }

      [DataAttribute("content", DataSetType.Read)]
      public string EncodedContent
      {
         get { return this.encodedContent ?? (this._model == null ? null : Convert.ToBase64String(this._model)); }
         protected internal set { this.encodedContent = value; }
      }

      [DataAttribute("attachment_name", DataSetType.Read)]
      public string AttachmentName
      {
         get; protected internal set;
      }
      #endregion

      #region Member Functions
      public void FromArray(byte[] content)
      {
         Assert.ArgumentNotNull(content, "content");
         this._model = content;
      }

      public void FromStream(Stream content)
      {
         Assert.ArgumentNotNull(content, "content");
         using (MemoryStream stream = new MemoryStream())
         {
            content.CopyTo(stream);
            this._model = stream.ToArray();
         }
      }

      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing)
      {
         if (disposing && (!_disposed))
         {
            _disposed = true;
         }
      }
      #endregion
   }
}
