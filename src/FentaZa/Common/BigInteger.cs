/*
 * Converts between big-endian byte arrays or digit strings and System.Numerics.BigInteger, does
 * modular exponentiation, and turns the result back into hex text or big-endian bytes.
 */
using System;
using System.Globalization;

namespace FentaZa.Common
{
    /// <summary>
    /// 非负大整数（RSA用），字节数组为高位在前
    /// </summary>
    public class BigInteger
    {
        private System.Numerics.BigInteger _value;

        private BigInteger(System.Numerics.BigInteger value)
        {
            _value = value;
        }

        public BigInteger(byte[] inData)
        {
            // The extra zero byte at the end of the little-endian copy keeps a set top bit from
            // reading as a sign, so {0x80} becomes {0x80, 0x00}, which is 128 rather than -128.
            byte[] little = new byte[inData.Length + 1];
            for (int i = 0; i < inData.Length; i++)
                little[i] = inData[inData.Length - 1 - i];
            _value = new System.Numerics.BigInteger(little);
        }

        public BigInteger(string value, int radix)
        {
            System.Numerics.BigInteger result = System.Numerics.BigInteger.Zero;
            foreach (char c in value)
            {
                // Each char is parsed as a single hex digit, so radix can be 16 at most, and a
                // non-hex char throws before the radix check runs.
                int digit = int.Parse(c.ToString(), NumberStyles.HexNumber);
                if (digit >= radix)
                    throw new FormatException("Invalid digit for radix " + radix + ": " + c);
                result = result * radix + digit;
            }
            _value = result;
        }

        public BigInteger modPow(BigInteger exp, BigInteger n)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(_value, exp._value, n._value));
        }

        public string ToHexString()
        {
            string hex = _value.ToString("X").TrimStart('0');
            return hex.Length == 0 ? "0" : hex;
        }

        public byte[] getBytes()
        {
            byte[] little = _value.ToByteArray();
            int length = little.Length;
            // Drops the sign byte that ToByteArray adds when the top bit is set, but keeps one
            // byte, so zero comes back as {0}.
            while (length > 1 && little[length - 1] == 0)
                length--;
            byte[] big = new byte[length];
            for (int i = 0; i < length; i++)
                big[i] = little[length - 1 - i];
            return big;
        }
    }
}
