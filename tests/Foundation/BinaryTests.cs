using System;
using System.IO;
using Foundation.Serialization.Binary;
using Xunit;

namespace FoundationTests
{
    public class BinaryTests
    {
        [Fact]
        public void StrictBinaryRoundTripsAnObject()
        {
            var id = Guid.NewGuid();
            var writer = new StrictBinarySerializer();
            writer.AddGuid(id);
            writer.AddString("Jane Doe");
            writer.AddInt32(-42);
            writer.AddInt64(long.MinValue);
            writer.AddVariableInteger(300);
            writer.AddVariableInteger(ulong.MaxValue);
            writer.AddBytes(new byte[0]);
            writer.AddString("after");

            var reader = new StrictBinaryDeserializer(writer.ToArray());
            Assert.Equal(id, reader.ReadGuid());
            Assert.Equal("Jane Doe", reader.ReadString());
            Assert.Equal(-42, reader.ReadInt32());
            Assert.Equal(long.MinValue, reader.ReadInt64());
            Assert.Equal(300ul, reader.ReadVariableInteger());
            Assert.Equal(ulong.MaxValue, reader.ReadVariableInteger());
            Assert.Empty(reader.ReadBytes());
            Assert.Equal("after", reader.ReadString());
            Assert.Equal(reader.Content.Length, reader.Position);
            Assert.Throws<EndOfStreamException>(() => reader.ReadByte());
        }
    }
}
