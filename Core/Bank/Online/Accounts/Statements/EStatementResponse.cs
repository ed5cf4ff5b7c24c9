/*
 * Carries one statement document inside an Ack. Raw bytes come in through FromArray or FromStream
 * and are kept in _model, but they are exposed only as the Base64 text in EncodedContent,
 * alongside a content type and an attachment name. The byte array has no serialization attribute,
 * so only the encoded string is serialized.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.Accounts.Statements
{
    [DataRoot("stream")]
    public class EStatementResponse : Ack, IDisposable
	{
		private byte[] _model;

		private string _contentType;

		[DataProperty("content_type", DataSetType.SelfClosed, DataGetType.Text)]
		public string ContentType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._contentType; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._contentType = value; }
		}
		
		private string _encodedContent;

		[DataAttribute("content", DataSetType.SelfClosed)]
		public string EncodedContent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._encodedContent; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._encodedContent = value; }
		}
		
		private string _attachmentName;

		[DataAttribute("attachment_name", DataSetType.SelfClosed)]
		public string AttachmentName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._attachmentName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal set { this._attachmentName = value; }
		}
		
		/// <summary>
		/// Keeps the caller's array reference and then encodes it. A null array throws
		/// ArgumentNullException from Convert.ToBase64String. For example, 10 bytes become 16
		/// Base64 characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FromArray(byte[] content)
		{
			this._model = content;
			this._encodedContent = Convert.ToBase64String(this._model);
		}
		
		/// <summary>
		/// Sizes the buffer from Length, so the stream must support Length; otherwise it throws
		/// NotSupportedException. The entire buffer is then encoded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FromStream(Stream content)
		{
			this._model = new byte[content.Length];
			content.Read(this._model, 0, (int)content.Length);
			this._encodedContent = Convert.ToBase64String(this._model);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Dispose(bool) only sets this flag, so calling Dispose again leaves it true and does
		/// nothing else.
		/// </summary>
		private bool _disposed;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				if (disposing) {}
			}
			this._disposed = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementResponse() : base()
		{
			this.NewCorrelationIdentifer();
		}

		/// <summary>
		/// Unlike the parameterless constructor, this constructor and the Stream one do not call
		/// NewCorrelationIdentifer. They only fill the content from their argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementResponse(Byte[] model) : base()
		{
			this.FromArray(model);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStatementResponse(Stream model) : base()
		{
			this.FromStream(model);
		}
	}
}
