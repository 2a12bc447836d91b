/*
 * Checks Func_String's helpers for turning decimal or binary text into hex, validating numeric and
 * hex input, and converting between spaced hex text and bytes. Validators report "OK", "Out Of
 * Range" or "Fail" as strings rather than throwing.
 */
using System;
using CyteVik.Func;
using Xunit;

namespace CyteVik.Tests
{
    public class Func_StringTests
    {
        [Fact]
        public void NumberConversions_GiveTheLowBytesInHex()
        {
            // 4660 is 0x1234; surrounding spaces are accepted, and the little-endian form gives
            // the bytes in reverse order.
            Assert.Equal("3412", Func_String.DecConvertToHex_LittleEndian(" 4660 ", 2));
            Assert.Equal("1234", Func_String.DecConvertToHex_BigEndian("4660", 2));
            // 65536 is 0x10000, so only the two low bytes, both zero, are kept.
            Assert.Equal("0000", Func_String.DecConvertToHex_BigEndian("65536", 2));
            // Binary 100000001 is 0x101, which gives "01", and 101 is 5, padded to two digits.
            Assert.Equal("01", Func_String.BinConvertToHex("100000001"));
            Assert.Equal("05", Func_String.BinConvertToHex("101"));
        }

        [Fact]
        public void NumberConversions_ThrowOnBadInput()
        {
            // A byte count of 9 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => Func_String.DecConvertToHex_LittleEndian("1", 9));
            Assert.Throws<FormatException>(() => Func_String.BinConvertToHex("102"));
        }

        [Theory]
        [InlineData(" 10 ", null, "OK")]
        [InlineData("0", null, "OK")]
        [InlineData("11", null, "Out Of Range")]
        [InlineData("-1", null, "Out Of Range")]
        [InlineData("99", new long[] { 99 }, "OK")]
        [InlineData("1x", null, "Fail")]
        [InlineData("99999999999999999999", null, "Fail")]
        [InlineData(null, null, "Fail")]
        public void InputRangeCheak_ReportsTheRange(string input, long[] extra, string expected)
        {
            // The range is 0 to 10 inclusive, with the max before the min; values in extra pass
            // even outside it, while unparsable, overflowing or null text is "Fail".
            Assert.Equal(expected, Func_String.InputRangeCheak(input, 10, 0, extra));
        }

        [Theory]
        [InlineData("5", "OK")]
        [InlineData("25", "OK")]
        [InlineData("15", "Out Of Range")]
        [InlineData("99", "OK")]
        [InlineData("x", "Fail")]
        [InlineData(null, "Fail")]
        public void InputMultiRangeCheak_AcceptsAnyRange(string input, string expected)
        {
            // The first array holds maxima and the second minima, so the ranges are 0–10 and
            // 20–30, with 99 allowed as an extra value.
            Assert.Equal(expected, Func_String.InputMultiRangeCheak(input, new long[] { 10, 30 }, new long[] { 0, 20 }, new long[] { 99 }));
        }

        [Fact]
        public void InputMultiRangeCheak_RefusesUnpairedBounds()
        {
            // Max and min arrays of different lengths give this error text instead of a result.
            Assert.Equal("InputMultiRangeCheak：Error", Func_String.InputMultiRangeCheak("5", new long[] { 10 }, new long[0], null));
            Assert.Equal("Out Of Range", Func_String.InputMultiRangeCheak("5", new long[0], new long[0], null));
        }

        [Theory]
        [InlineData("0aF9", 2, "OK")]
        [InlineData("0aF", 2, "Fail")]
        [InlineData("0G11", 2, "Fail")]
        [InlineData(null, 1, "Fail")]
        public void HexInputCheak_WantsTwoHexDigitsAByte(string input, int len, string expected)
        {
            // The length is in bytes, so 2 requires exactly four hex digits.
            Assert.Equal(expected, Func_String.HexInputCheak(input, len));
        }

        [Theory]
        [InlineData(" 0A 00 11 c2 A8", "OK")]
        [InlineData("0A 00", "Fail")]
        [InlineData(" 0A  00", "Fail")]
        [InlineData(" 0A ", "Fail")]
        [InlineData(" 0G", "Fail")]
        [InlineData(null, "Fail")]
        public void HexArrayInputCheak_WantsASpaceBeforeEachByte(string input, string expected)
        {
            // Each byte must be one space followed by two hex digits; a missing, doubled or
            // trailing space fails.
            Assert.Equal(expected, Func_String.HexArrayInputCheak(input));
        }

        [Fact]
        public void HexText_ToBytesAndBack()
        {
            byte[] bytes = Func_String.strToHexByte(" 0A 1b FF");

            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, bytes);
            // The count caps how many bytes are written: 5 gives all three, 0 gives an empty
            // string.
            Assert.Equal("0A1BFF", Func_String.ByteToHexStr(bytes, 5));
            Assert.Equal("0A1B", Func_String.ByteToHexStr(bytes, 2));
            Assert.Equal("", Func_String.ByteToHexStr(bytes, 0));
            Assert.Throws<FormatException>(() => Func_String.strToHexByte("ZZ"));
        }
    }
}
