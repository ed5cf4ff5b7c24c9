/*
 * Loads all JSON input into a character array at construction and records its length in _total, so
 * later reading can index the buffer instead of pulling from the underlying reader.
 */
namespace Foundation.Serialization.Json
{
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    
    public partial class JsonStream : IJsonInput
    {
        private TextReader _message;
        private Char[] _buffer;
        private Int32 _read;
        private Int32 _position;
        private Int32 _total;
        private StringBuilder _block;
        private Int32 _blockStart;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStream(Stream message)
        {
            // The StreamReader uses default settings, so it decodes as UTF-8 unless a byte order
            // mark says otherwise. ReadToEnd consumes the whole stream before any parsing.
            _message = new StreamReader(message); _buffer = _message.ReadToEnd().ToCharArray(); _total = _buffer.Length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStream(TextReader message)
        {
            _message = message; _buffer = _message.ReadToEnd().ToCharArray(); _total = _buffer.Length;
        }
        
        public Int32 Position { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public Nullable<Char> Current { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartBlock(Boolean includeCurrent)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckBlock()
        {
            
        }
    }
}
