/*
 * Turns text into a hex string and back by splitting it into blocks and passing each block through
 * modPow of the BigInteger type. The public overloads Base64-decode the exponent and modulus,
 * build BigInteger values and hand them to the private overloads, which do the block work.
 * Encryption left-pads each block's hex to 256 digits, and decryption depends on that by cutting
 * its input every 256 characters. Both sides must therefore use matching keys and the same
 * Encoding.Default.
 */
using System;
using System.Text;

namespace FentaZa.Common
{
    public class RSA
    {
        #region 加密数据

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="source">原始字符串</param>
        /// <param name="d">公钥key</param>
        /// <param name="n">公钥Mod</param>
        private string EncryptString(string source, BigInteger d, BigInteger n)
        {
            // length counts the characters not yet encoded, so source.Length - length is the start
            // of the next block and the loop walks left to right.
            int length = source.Length;

            string sourceString = "";
            string resultString = "";

            int len = 0;
            while (length > 0)
            {
                if (length >= 128)
                {
                    len = 128;
                }
                else
                {
                    len = length;
                }

                sourceString = source.Substring(source.Length - length, len);
                byte[] bytes = System.Text.Encoding.Default.GetBytes(sourceString);
                //多字节字符的块缩到127字节以内，使其小于模数
                while (bytes.Length > 127 && bytes.Length > len)
                {
                    // This loop runs only when the block's bytes exceed both 127 and its character
                    // count, meaning it holds multibyte characters. It drops one character per
                    // pass: 128 characters with 12 two-byte ones (140 bytes) shrink until the
                    // bytes fit in 127.
                    len--;
                    sourceString = source.Substring(source.Length - length, len);
                    bytes = System.Text.Encoding.Default.GetBytes(sourceString);
                }

                // The encoded bytes of the block become the integer that modPow works on.
                BigInteger bits = new BigInteger(bytes);

                //模除（求余）后得到的结果
                BigInteger mod_result = bits.modPow(d, n);
                //每块补足256位十六进制，解密按256位分块
                string rslt = mod_result.ToHexString().PadLeft(256, '0');

                // With no shrinking, 300 characters give blocks of 128, 128 and 44, which become
                // 768 hex digits.
                resultString += rslt;

                // Subtracting the possibly shrunk len means characters cut from a block open the
                // next block instead of being lost.
                length -= len;
            }

            return resultString;
        }


        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="source">待解密字符串</param>
        /// <param name="e">私钥key</param>
        /// <param name="n">私钥Mod</param>
        private string DecryptString(string source, BigInteger e, BigInteger n)
        {
            int length = source.Length;
            int i = 0;
            // The block count is length / 256 rounded up: 600 characters give 3 blocks of 256, 256
            // and 88.
            if (length % 256 == 0)
            {
                i = length / 256;
            }
            else
            {
                i = (length / 256) + 1;
            }

            string sourceString = "";
            string resultString = "";

            int len = 0;
            for (int j = 0; j < i; j++)
            {
                if (length >= 256)
                {
                    len = 256;
                }
                else
                {
                    len = length;
                }

                // Block j starts at j * 256, and only the last block can be shorter than 256.
                sourceString = source.Substring(j * 256, len);

                BigInteger bits = new BigInteger(sourceString, 16);

                //模除（求余）后得到的结果
                BigInteger mod_result = bits.modPow(e, n);

                //将结果转换成可见字符串
                string rslt = System.Text.Encoding.Default.GetString(mod_result.getBytes());

                // The bytes are decoded with the same Encoding.Default used for encryption and
                // appended in block order.
                resultString += rslt;

                length -= len;
            }

            return resultString;
        }


        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="source">原始字符串</param>
        /// <param name="d">公钥key</param>
        /// <param name="n">公钥Mod</param>
        public string EncryptString(string source, string d, string n)
        {
            // Convert.FromBase64String throws FormatException on invalid Base64 before any block
            // is processed.
            byte[] byteModulus = Convert.FromBase64String(n);
            byte[] byteExponent = Convert.FromBase64String(d);
        
            BigInteger modulus = new BigInteger(byteModulus);
            BigInteger exponent = new BigInteger(byteExponent);
            
            string result = EncryptString(source, exponent, modulus);

            return result;
        }


        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="source">待解密字符串</param>
        /// <param name="e">私钥key</param>
        /// <param name="n">私钥Mod</param>
        public string DecryptString(string source, string e, string n)
        {
            // Invalid Base64 in e or n throws here, before any block is decrypted.
            byte[] byteModulus = Convert.FromBase64String(n);
            byte[] byteExponent = Convert.FromBase64String(e);

            BigInteger modulus = new BigInteger(byteModulus);
            BigInteger exponent = new BigInteger(byteExponent);
         
            string result = DecryptString(source, exponent, modulus);

            return result;
        }

        #endregion
    }
}
