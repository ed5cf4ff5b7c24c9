using System;
using System.Globalization;
using Foundation.Reflection;
using Foundation.Reflection.Primitives;
using Xunit;

namespace FoundationTests
{
    public class ReflectionTests
    {
        [Fact]
        public void PrimitiveCastsParseConvertAndOperateByTheirTypesRules()
        {
            Assert.Equal(42, typeof(int).Caster().Parse("42"));
            Assert.Equal(1.5m, typeof(decimal).Caster().Parse("1.5"));
            Assert.Equal(1.5m, typeof(decimal).Caster().Parse("1,5", new CultureInfo("de-DE")));
            Assert.Equal(new byte[] { 1, 2, 3 }, typeof(byte[]).Caster().Parse("AQID"));
            Assert.Equal(new DateTime(2026, 12, 10), typeof(DateTime).Caster().Parse("10.12.2026", "dd.MM.yyyy"));
            Assert.Equal(DayOfWeek.Friday, typeof(DayOfWeek).Caster().Parse("Friday"));
            Assert.Equal(7, typeof(int?).Caster().Parse("7"));
            Assert.Null(typeof(int?).Caster().Parse(null));

            var cast = new Int32Primitive();
            Assert.Equal(5, cast.ImplicitCast("5"));
            Assert.Equal(5L, cast.ExplicitCast(5, typeof(long)));
            Assert.Equal(5, cast.PerformOperation(2, BinaryOperationType.Add, 3));
            Assert.Equal(true, cast.PerformOperation(2, BinaryOperationType.LessThan, 3));
            Assert.Equal(300, new BytePrimitive().PerformOperation((byte)150, BinaryOperationType.Multiply, (byte)2));
            Assert.Equal("ab", new StringPrimitive().PerformOperation("a", BinaryOperationType.Add, "b"));
        }

        [Fact]
        public void InvalidValueFailsTheParseAndTheCast()
        {
            var cast = typeof(int).Caster();
            Assert.False(cast.TryParse("4x2", out var result));
            Assert.Null(result);
            Assert.Throws<FormatException>(() => cast.Parse("4x2"));
            Assert.Throws<OverflowException>(() => cast.Parse("99999999999"));
            Assert.False(cast.TryExplicitCast(5, typeof(Uri), out _));
        }
    }
}
