/*
 * Tests Arithmetic with its left-operand, right-operand and result types. For primitives,
 * operations widen both operands, compute, then cast to the result type. Nullable and unsigned
 * operands keep their own ranges, and shifts take the left operand's type. User types use their
 * own operators, and a missing operator throws NotSupportedException.
 */
using System;
using NorriVan.Core.Generic;
using Xunit;

namespace NorriVan.Tests
{
    public class ArithmeticTests
    {
        public struct Vector
        {
            public float X, Y;
            public static Vector operator +(Vector a, Vector b) { return new Vector { X = a.X + b.X, Y = a.Y + b.Y }; }
            public static Vector operator *(Vector a, float f) { return new Vector { X = a.X * f, Y = a.Y * f }; }
        }

        [Fact]
        public void Primitives_WidenComputeAndCastBack()
        {
            Assert.Equal(5, Arithmetic<int, float, int>.Multiply(10, 0.5f));
            // 7 * 0.5 = 3.5, and casting back to int truncates it to 3.
            Assert.Equal(3, Arithmetic<int, float, int>.Multiply(7, 0.5f));
            Assert.Equal(-7, Arithmetic<int, int, int>.Subtract(3, 10));
            Assert.Equal(2.5f, Arithmetic<float, int, float>.Add(0.5f, 2));
            // 200 + 100 = 300, which wraps in a byte to 300 - 256 = 44.
            Assert.Equal(44, Arithmetic<byte, byte, byte>.Add(200, 100));
            // The uint widens to float, so 3000000000 isn't wrapped into a negative int.
            Assert.Equal(3000000000f, Arithmetic<uint, float, float>.Multiply(3000000000u, 1f));
            Assert.Equal(5000000001L, Arithmetic<int, long, long>.Add(1, 5000000000L));
            // With object as the result type, the int sum comes back boxed.
            Assert.Equal((object)3, Arithmetic<int, int, object>.Add(1, 2));
        }

        [Fact]
        public void NullableAndUnsignedOperands()
        {
            Assert.Equal(3, Arithmetic<int?, int?, int?>.Add(1, 2));
            Assert.Equal(2000000000u, Arithmetic<uint, uint, uint>.Divide(4000000000u, 2));
            Assert.Equal(3u, Arithmetic<uint, uint, uint>.Modulus(4000000000u, 7));
            // 0x80000000 >> 4 = 2^27 = 134217728, with zeros shifted in because the operand is
            // unsigned.
            Assert.Equal(134217728u, Arithmetic<uint, uint, uint>.RightShift(0x80000000u, 4));
            Assert.Equal(6000000000000000000ul, Arithmetic<ulong, ulong, ulong>.Divide(18000000000000000000ul, 3));
        }

        [Fact]
        public void Shifts_KeepTheLeftOperandsTypeWithAnIntCount()
        {
            // 1 << 40 needs the long operand type; an int shift would take the count modulo 32.
            Assert.Equal(1099511627776L, Arithmetic<long, int, long>.LeftShift(1, 40));
            // The shift is arithmetic on a signed value, so the sign is kept: -16 >> 2 = -4.
            Assert.Equal(-4L, Arithmetic<long, int, long>.RightShift(-16, 2));
            Assert.Equal(576460752303423488ul, Arithmetic<ulong, ulong, ulong>.RightShift(1ul << 63, 4));
            Assert.Equal(134217728u, Arithmetic<uint, int, uint>.RightShift(0x80000000u, 4));
        }

        [Fact]
        public void Operators_AreFoundOnTheTypeOrNotSupported()
        {
            var v = Arithmetic<Vector, Vector, Vector>.Add(new Vector { X = 1, Y = 2 }, new Vector { X = 3, Y = 4 });
            Assert.Equal(4f, v.X);
            Assert.Equal(6f, v.Y);
            Assert.Equal(3f, Arithmetic<Vector, float, Vector>.Multiply(v, 0.5f).Y);
            // Vector defines no minus operator, so merely reading Subtract throws.
            Assert.Throws<NotSupportedException>(() => Arithmetic<Vector, Vector, Vector>.Subtract);
            // The decimal sum 4.0 is cast to int as 4.
            Assert.Equal(4, Arithmetic<decimal, decimal, int>.Add(1.5m, 2.5m));
        }
    }
}
