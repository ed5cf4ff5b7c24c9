using System;
using Foundation;
using Xunit;

namespace FoundationTests
{
    public class PaddedIntegerTests
    {
        [Fact]
        public void PaddedIntegerKeepsItsDigitsAndRejectsOthers()
        {
            var value = new PaddedInteger("0012.50");
            Assert.Equal(("0012.50", (byte)2, (byte)7), (value.Value, value.Precision, value.Length));
            Assert.Equal(12.5m, Convert.ToDecimal(value));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PaddedInteger("12a"));
        }
    }
}
