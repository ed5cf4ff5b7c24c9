namespace Foundation.Serialization.Binary
{
    using System;
    using System.Runtime.CompilerServices;
    
    public class StrictBinaryDeserializer
    {
        private const Byte _variantContent = ((Byte)127);
        private const Byte _variantFlag = ((Byte)128);
        private readonly Byte[] _content;
        private Int32 _position;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StrictBinaryDeserializer(Byte[] content)
        {
            
        }
        
        public Byte[] Content { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public Int32 Position { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckPosition(Int32 size)
        {
            
        }
    }
}
