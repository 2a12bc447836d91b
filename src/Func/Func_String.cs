/*
 * Provides static helpers that turn decimal or binary text into uppercase hex strings, convert
 * between hex text and byte arrays, and check user input as numbers within ranges or as hex. The
 * converters catch nothing, so bad input throws out of them. The Cheak methods wrap their parsing
 * in try blocks and report status as the strings "OK", "Out Of Range" or "Fail". The methods share
 * no state and can be called in any order.
 */
using System;
using System.Text.RegularExpressions;

namespace CyteVik.Func
{
    class Func_String
    {
        /// <summary>
        /// 将十进制数转为十六进制的小端序
        /// </summary>
        public static String DecConvertToHex_LittleEndian(String srcString, int len)
        {
            srcString = srcString.Trim();
            UInt64 inVal = UInt64.Parse(srcString);
            String strHex = inVal.ToString("X16");
            // Keeps only the low len bytes of the 16-digit value, so larger numbers are silently
            // truncated, and len must be 1 to 8 for Substring not to throw; e.g. "258" with len 2
            // gives "0000000000000102", cut to "0102".
            strHex = strHex.Substring(strHex.Length - len * 2, len * 2);
            String strResult = "";
            // Copies the two-digit pairs from the end backwards, so "0102" becomes "0201", least
            // significant byte first.
            for (int i = 1; i <= len; i++)
            {
                strResult += strHex.Substring(strHex.Length - i * 2, 2);
            }
            return strResult;
        }

        /// <summary>
        /// 将十进制数转为十六进制的大端序
        /// </summary>
        public static String DecConvertToHex_BigEndian(String srcString, int len)
        {
            srcString = srcString.Trim();
            UInt64 inVal = UInt64.Parse(srcString);
            String strHex = inVal.ToString("X16");
            strHex = strHex.Substring(strHex.Length - len * 2, len * 2);
            String strResult = "";
            for (int i = 0; i < len; i++)
            {
                // Copies pairs in their original order, so the result equals the truncated string;
                // "258" with len 2 yields "0102".
                strResult += strHex.Substring(i * 2, 2);
            }
            return strResult;
        }

        /// <summary>
        /// 将二进制字符转为十六进制的大端序
        /// </summary>
        public static String BinConvertToHex(String srcString)
        {
            // Parses the text as base 2. X2 pads to at least two digits and the next Substring
            // keeps only the last two, so "100000001" (257) gives "101" and then "01", the low
            // byte.
            Int64 inVal = Convert.ToInt64(srcString, 2);
            String strHex = inVal.ToString("X2");
            strHex = strHex.Substring(strHex.Length - 2, 2);
            return strHex;
        }

        /// <summary>
        /// 输入数值范围检查
        /// </summary>
        public static String InputRangeCheak(String Input, long MaxNum, long MinNum, long[] Extra)
        {
            try
            {
                Input = Input.Trim();
                long value = Int64.Parse(Input);
                // A value listed in Extra is accepted even when it lies outside MinNum..MaxNum.
                if (Extra != null)
                {
                    int len = Extra.Length;
                    for (int i = 0; i < len; i++)
                    {
                        if (value == Extra[i])
                        {
                            return "OK";
                        }
                    }
                }
                // Both bounds are inclusive.
                if (value < MinNum || value > MaxNum)
                {
                    return "Out Of Range";
                }
            }
            catch (Exception)
            {
                // Null or non-numeric input, or a number beyond the Int64 range, ends up here.
                return "Fail";
            }
            return "OK";
        }

        /// <summary>
        /// 输入数值多范围检查
        /// </summary>
        public static String InputMultiRangeCheak(String Input, long[] MaxNum, long[] MinNum, long[] Extra)
        {
            // MaxNum[i] and MinNum[i] together form one range, so the two arrays must line up.
            if (MaxNum.Length != MinNum.Length)
            {
                return "InputMultiRangeCheak：Error";
            }

            try
            {
                Input = Input.Trim();
                long value = Int64.Parse(Input);
                int i;
                if (Extra != null)
                {
                    int len = Extra.Length;
                    for (i = 0; i < len; i++)
                    {
                        if (value == Extra[i])
                        {
                            return "OK";
                        }
                    }
                }
                // Accepts on the first inclusive range that holds the value; with MinNum {0,10}
                // and MaxNum {5,20}, the value 15 fails the first pair and passes the second.
                // Empty arrays leave only the Extra values acceptable.
                for (i = 0; i < MaxNum.Length; i++)
                {
                    if (value >= MinNum[i] && value <= MaxNum[i])
                    {
                        return "OK";
                    }
                }
                return "Out Of Range";
            }
            catch (Exception)
            {
                return "Fail";
            }
        }

        /// <summary>
        /// 检查输入的hex字符串
        /// </summary>
        public static String HexInputCheak(String Input, int len)
        {
            try
            {
                // Requires exactly two hex digits per byte. With len 0 only an empty string gets
                // past this test, and the regex then rejects it because + needs at least one
                // character.
                if (Input.Length != len * 2)
                {
                    return "Fail";
                }
                String strPattern = "^[0-9A-Fa-f]+$";
                if (Regex.IsMatch(Input, strPattern))
                {
                    return "OK";
                }
                else
                {
                    return "Fail";
                }
            }
            catch (Exception)
            {
                return "Fail";
            }
        }

        /// <summary>
        /// 检查hex数组，如"0A 00 11 C2 A8"
        /// </summary>
        public static String HexArrayInputCheak(String Input)
        {
            try
            {
                // Each byte must be preceded by one space, so " 0A 00" matches, while "0A 00" and
                // any input with a trailing space do not.
                String strPattern = "^([ ][0-9A-Fa-f][0-9A-Fa-f])+$";
                if (Regex.IsMatch(Input, strPattern))
                {
                    return "OK";
                }
                else
                {
                    return "Fail";
                }
            }
            catch (Exception)
            {
                return "Fail";
            }
        }

        /// <summary>
        /// 字符串转化为byte数组
        /// 原始字符串需进行检查
        /// </summary>
        public static byte[] strToHexByte(String hexString)
        {
            //去掉字符串中的空格
            hexString = hexString.Replace(" ", "");
            //字符串长度不是偶数个，说明最后一个16进制只有一位，在它前面补0，使之变成偶数个字节
            if (hexString.Length % 2 != 0)
            {
                // Inserting before the last character pads that final digit, so "ABC" becomes
                // "AB0C" and yields {0xAB, 0x0C}.
                hexString = hexString.Insert(hexString.Length - 1, "0");
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }

        /// <summary>
        /// 有多个byte数组转换为hex字符串
        /// </summary>
        public static String ByteToHexStr(byte[] srcBytes, int len)
        {
            String strHex = "";

            // Clamps len to the array length, so a larger len simply converts every byte; a zero
            // or negative len returns an empty string.
            if ( len > srcBytes.Length )
            {
                len = srcBytes.Length;
            }
            for (int i = 0; i < len; i++)
            {
                // Each byte becomes two uppercase digits, e.g. {0x0A, 0xFF} gives "0AFF".
                strHex += srcBytes[i].ToString("X2");
            }

            return strHex;
        }


    }

}
