/*
 * Reads values out of a byte array it is given and keeps a forward read offset in _position.
 * CheckPosition guards each read by throwing EndOfStreamException before a value would run past
 * the end.
 */
namespace Foundation.Serialization.Binary
{
    using System;
    using System.Runtime.CompilerServices;
    
    public partial class StrictBinaryDeserializer
    {
        private const Byte _variantContent = ((Byte)127);
        private const Byte _variantFlag = ((Byte)128);
        private readonly Byte[] _content;
        private Int32 _position;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StrictBinaryDeserializer(Byte[] content)
        {
            _content = content ?? throw new ArgumentNullException(nameof(content));
        }
        
        public Byte[] Content { [MethodImpl(MethodImplOptions.NoInlining)] get { return _content; } }
        
        public Int32 Position { [MethodImpl(MethodImplOptions.NoInlining)] get { return _position; } }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckPosition(Int32 size)
        {
            // With 10 bytes and _position 8, a size of 4 gives 12 > 10 and throws. Any negative
            // size throws too.
            if (size < 0 || _position + size > _content.Length) throw new System.IO.EndOfStreamException("The content ends before the value.");
        }
    }
}
