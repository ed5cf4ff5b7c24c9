// Stand-in: the strict binary format's output and the reads mirroring each Add* write (big-endian, 7-bit variable integers).
using System;

namespace Foundation.Serialization.Binary
{
    public partial class StrictBinarySerializer
    {
        public byte[] ToArray()
        {
            var result = new byte[_totalSize];
            var offset = 0;
            foreach (var segment in _segments) { Buffer.BlockCopy(segment, 0, result, offset, segment.Length); offset += segment.Length; }
            return result;
        }
    }

    public partial class StrictBinaryDeserializer
    {
        public byte[] ReadFixedBytes(int size)
        {
            CheckPosition(size);
            var result = new byte[size];
            Buffer.BlockCopy(_content, _position, result, 0, size);
            _position += size;
            return result;
        }

        // A 0xFF lead byte starts the long form of values past 0x1FFFFFFFFFFFFF (AddBytes writes an empty array that way).
        public ulong ReadVariableInteger()
        {
            CheckPosition(1);
            if (_content[_position] == 0xFF) _position++;
            ulong value = 0;
            for (var i = 0; i < 10; i++)
            {
                var b = ReadByte();
                value = (value << 7) | (ulong)(b & _variantContent);
                if ((b & _variantFlag) == 0) return value;
            }
            throw new FormatException("The variable integer is not terminated.");
        }

        public byte[] ReadBytes()
        {
            var empty = _position < _content.Length && _content[_position] == 0xFF;
            var length = ReadVariableInteger();
            return empty ? Array.Empty<byte>() : ReadFixedBytes(checked((int)length));
        }

        public string ReadString() => System.Text.Encoding.UTF8.GetString(ReadBytes());

        public Guid ReadGuid() => new Guid(ReadFixedBytes(16));

        public byte ReadByte() { CheckPosition(1); return _content[_position++]; }

        public sbyte ReadSignedByte() => unchecked((sbyte)ReadByte());

        public short ReadInt16() => unchecked((short)ReadUInt16());

        public int ReadInt32() => unchecked((int)ReadUInt32());

        public long ReadInt64() => unchecked((long)ReadUInt64());

        public ushort ReadUInt16() => (ushort)ReadUnsigned(2);

        public uint ReadUInt32() => (uint)ReadUnsigned(4);

        public ulong ReadUInt64() => ReadUnsigned(8);

        private ulong ReadUnsigned(int size)
        {
            CheckPosition(size);
            ulong value = 0;
            for (var i = 0; i < size; i++) value = (value << 8) | _content[_position++];
            return value;
        }
    }
}
