/*
 * Turns an HTTP response carrying a statement into a StatementPdf that holds the response's
 * content type, its content length and the full body as a byte array, and returns it through the
 * generic Map signature. Map works in one pass: it reads the headers first, then buffers the body
 * into a MemoryStream and copies that into an array.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using RalreLia.Interfaces;

namespace RalreLia.TaxDocuments
{
    public class StatementPdfHandler : IStatementPdfDeserializerHandler
    {
        string _contentType;
        long _contentLength;

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public StatementPdfHandler()
        {
        }

        public string ContentType { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

        public long ContentLength { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
              
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public async Task<TResponse>
        Map<TResponse>(HttpResponseMessage response) {
          _contentType           = response.Content.Headers.ContentType.ToString();
          // ContentLength is a nullable long, so Value throws InvalidOperationException when the
          // response carries no length header.
          _contentLength         = response.Content.Headers.ContentLength.Value;

          var responses          = new StatementPdf();
          responses.ContentType  = _contentType;
          responses.ContentLength= _contentLength;

          var contents           = await response.Content.ReadAsStreamAsync();
          // A body that is already a MemoryStream is reused as is; any other stream is copied into
          // a new MemoryStream below.
          MemoryStream stream    = contents as MemoryStream ?? new MemoryStream();

          if (!ReferenceEquals(stream, contents))
          {
              contents.CopyTo(stream);
          }
          // Rewinds so the read below starts at the first byte, because CopyTo leaves the position
          // at the end.
          stream.Seek(0, SeekOrigin.Begin);
                   
          var bytes              = new byte[stream.Length];
          stream.Read(bytes, 0, (int)stream.Length);          
          responses.Data  = bytes;

          // The cast through object succeeds only when TResponse is StatementPdf or a type it
          // converts to by reference, such as a base class or interface; otherwise it throws
          // InvalidCastException.
          return (TResponse)(object)responses;
        }
    }
}
